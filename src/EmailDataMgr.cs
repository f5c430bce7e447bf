/*
 * The mail box as the server last sent it: the number of mails, the list of mails (each with its
 * index, its position in the list), the ids of mails that left the list since EmailUI last drew
 * it (EmailUI destroys their rows and empties this list), and the prizes of the last claimed mail,
 * which EmailItem shows in the gain dialog.
 */
using System.Collections;
using System.Collections.Generic;

public class EmailDataMgr
{
    public static readonly EmailDataMgr s_Instance = new EmailDataMgr();

    List<EmailData> mEmailDataList = new List<EmailData>();
    List<GainItemData> mEmailGainItems = new List<GainItemData>();
    int mEmailNumber = 0;

    /// <summary>
    /// Ids of mails removed from EmailDataList whose rows EmailUI has not removed yet; a field,
    /// because EmailUI passes it by ref.
    /// </summary>
    public List<int> mRemoveEmailList = new List<int>();

    public List<EmailData> EmailDataList { get { return mEmailDataList; } }

    /// <summary>
    /// The prizes of the last successful claim, as the gain dialog takes them.
    /// </summary>
    public List<GainItemData> EmailGainItems { get { return mEmailGainItems; } }

    /// <summary>
    /// The mail count that "message/number" last answered (0 offline).
    /// </summary>
    public void UpdateEmailNumber(int count)
    {
        mEmailNumber = count;
    }

    /// <summary>
    /// Replaces the list with the server's; mails no longer in it are queued for removal so their
    /// rows go before the rows are matched to the new list by index.
    /// </summary>
    public void UpdateEmailDataList(ArrayList emailList)
    {
        List<EmailData> newList = new List<EmailData>();
        ApplyListArrayUtils.ApplyAllItem<EmailData>(emailList, newList.Add);

        for (int i = 0; i < mEmailDataList.Count; i++)
        {
            int oldId = mEmailDataList[i].id;
            if (!newList.Exists(m => m.id == oldId) && !mRemoveEmailList.Contains(oldId))
            {
                mRemoveEmailList.Add(oldId);
            }
        }

        mEmailDataList = newList;
        ReIndex();
        mEmailNumber = mEmailDataList.Count;
    }

    /// <summary>
    /// The server has no mail: every mail is queued for removal.
    /// </summary>
    public void ClearEmailData()
    {
        for (int i = 0; i < mEmailDataList.Count; i++)
        {
            if (!mRemoveEmailList.Contains(mEmailDataList[i].id))
            {
                mRemoveEmailList.Add(mEmailDataList[i].id);
            }
        }
        mEmailDataList.Clear();
        mEmailNumber = 0;
    }

    /// <summary>
    /// Takes a claimed mail out of the list and queues its row for removal.
    /// </summary>
    public void DeleteMail(int emailId)
    {
        int removed = mEmailDataList.RemoveAll(m => m.id == emailId);
        if (removed > 0)
        {
            if (!mRemoveEmailList.Contains(emailId))
            {
                mRemoveEmailList.Add(emailId);
            }
            ReIndex();
            if (mEmailNumber > 0)
            {
                mEmailNumber--;
            }
        }
    }

    /// <summary>
    /// Keeps the prizes that a claim answered with, for the gain dialog.
    /// </summary>
    public void UpdateRecvEmailDataList(ArrayList recvList)
    {
        mEmailGainItems = new List<GainItemData>();
        ApplyListArrayUtils.ApplyAllItem<RecvEmailData>(recvList, data => mEmailGainItems.Add(new GainItemData(data.prize_id, data.prize_count)));
    }

    void ReIndex()
    {
        for (int i = 0; i < mEmailDataList.Count; i++)
        {
            mEmailDataList[i].index = i;
        }
    }
}
