/*
 * Fills one leaderboard row from one of three record types: league and friend records are copied
 * into a new RankData, and anything else is used as a RankData directly. Setup writes the rank,
 * score, level and head sprite. IsTop3UI chooses between a medal sprite and a number label. The
 * row is restyled when its user id matches the logged-in user. Owners call SetIndex and ShowRank
 * after Setup to stripe rows or hide the rank.
 */
using UnityEngine;

public class RankItem : MonoBehaviour, IUtilityItem
{
    
    [SerializeField]
    UILabel mNameLabel;
    [SerializeField]
    UILabel mRankLabel;
    [SerializeField]
    UISprite mHeadPic;
    [SerializeField]
    UILabel mScoreLabel;

    [SerializeField]
    UISprite mBgsprite;

    [SerializeField]
    UISprite mUpArrow;

    [SerializeField]
    UISprite mTop3RankSpr;

    [SerializeField]
    UISprite mCollectIcon;

    [SerializeField]
    UISprite m_evenBg;

    [SerializeField]
    GameObject m_myLevelBg;
    [SerializeField]
    GameObject m_myRankBg;

    [SerializeField]
    UILabel m_levelLabel;

    [SerializeField]
    UISprite m_noRankIcon;

    [SerializeField]
    UILabel m_collectLabel;

    /// <summary>
    /// Builds a Color from 0–255 components by dividing each by 255, so (254, 102, 48) becomes
    /// about (0.996, 0.4, 0.188) with alpha 1.
    /// </summary>
    class MyColor
    {
        Color _color;
        public MyColor(float r, float g, float b)
        {
            _color = new Color(r / 255.0f, g / 255.0f, b / 255.0f);
        }
        public MyColor()
        {
            _color = new Color();
        }
        public Color Value { get { return _color; } }
    }
    MyColor mMyRankNameColor = new MyColor(254, 102, 48);
    MyColor mMyRankNumberColor = new MyColor(254, 254, 107);
    MyColor mOtherNameColor = new MyColor(117, 68, 19);
    MyColor mOtherRankColor = new MyColor(253, 108, 43);
    MyColor mOtherNumberColor = new MyColor(254, 102, 48);

    /// <summary>
    /// Setup assigns this directly as mHeadPic's sprite name, so it must name a sprite in that
    /// atlas.
    /// </summary>
    string defaultSpriteID = "icon_tx_jiafei";//添加默认头像，以便上传头像为空时显示的UI


    #region public

    /// <summary>
    /// 填充
    /// </summary>
    public void Setup<D>(D data)
    {
        RankData rank = null;
        int myRankNum = 0;
        bool arrow = false;
        // The runtime type of data picks the branch; league and friend records are copied field by
        // field into a fresh RankData, with int casts on their numeric fields.
        if (data is LeagueRankDataStruct)
        {
            var leagueData = data as LeagueRankDataStruct;
            rank = new RankData();
            rank.bIsRankUP = false;
            rank.nickname = leagueData.nickname;
            rank.rank = (int)leagueData.rank;
            rank.role_id = (int)leagueData.role_id;
            rank.role_level = (int)leagueData.role_level;
            rank.score = (int)leagueData.score;
            rank.userId = leagueData.userId;
            rank.head = leagueData.head.ToString();
            myRankNum = (int)ChampionshipMgr.Instance.m_kMySelfRankData.rank;

            bool isOnCollect = ChampionshipMgr.Instance.m_activityType == 2;/// 积累赛
            // Both collect widgets are optional and null-checked. Activity type 2 shows the
            // collect icon's parent and the collect score. mScoreLabel is hidden only when
            // m_collectLabel is assigned.
            if (mCollectIcon != null)
            {
                mCollectIcon.transform.parent.gameObject.SetActive(isOnCollect);
                if (isOnCollect)
                {
                    mCollectIcon.spriteName = ChampionshipMgr.Instance.GetChampionshipIconSpriteName(-1);
                }
            }
            if (m_collectLabel != null)
            {
                m_collectLabel.gameObject.SetActive(isOnCollect);
                m_collectLabel.text = rank.score.ToString();//设置积累赛所得的分数
                mScoreLabel.gameObject.SetActive(!isOnCollect);
            }

        }
        else if (data is FriendRankData)
        {
            var friendData = data as FriendRankData;
            rank = new RankData();
            rank.userId = friendData.uid;
            rank.bIsRankUP = false;
            rank.nickname = friendData.nickname;
            rank.rank = (int)friendData.rank;
            rank.role_id = (int)friendData.role_id;
            rank.head = friendData.head;
            rank.role_level = (int)friendData.role_level;
            rank.score = (int)friendData.topScore;
            // When FriendDataManager has no MyRankData, myRankNum stays 0.
            if (FriendDataManager.Instance.MyRankData != null)
            {
                myRankNum = (int)FriendDataManager.Instance.MyRankData.rank;
            }
        }
        else
        {
            // Other data is used as the RankData itself, so the later writes to role_level and
            // head change the caller's object, not a copy.
            rank = data as RankData;
            myRankNum = RankDataMgr.s_Instance.MyRankData.rank;
            arrow = RankDataMgr.s_Instance.MyRankData.bIsRankUP;
        }
        
        mRankLabel.text = rank.rank.ToString();
        mScoreLabel.text = rank.score.ToString();
        IsTop3UI(rank.rank);
        // A stored level of 0 is shown as "Lv 1".
        if (rank.role_level == 0)
        {
            rank.role_level = 1;
        }
        m_levelLabel.text = "Lv " + rank.role_level;
        if (mUpArrow != null)
        {
            mUpArrow.gameObject.SetActive(false);
        }
        // The head values "0", "33001" and "330011" are replaced by defaultSpriteID. Any other
        // value is used as the sprite name directly.
        if (rank.head == 0.ToString() || rank.head == 33001.ToString() || rank.head == 330011.ToString())
		{
			rank.head = defaultSpriteID.ToString();
		}
		mHeadPic.spriteName = rank.head.ToString();
        // The logged-in user's row gets the highlight backgrounds and its own font templates, and
        // takes its name from UserInfoManager instead of the record's nickname.
        if (rank.userId == UserInfoManager.s_Instance.UserUID)
        {
            m_myLevelBg.SetActive(true);
            m_myRankBg.SetActive(true);
            mScoreLabel.fontTemplateType = FontTemplateType.Template11;
            mNameLabel.fontTemplateType = FontTemplateType.Template37;
            mNameLabel.text = UserInfoManager.s_Instance.NickName;
        }
        else
        {
            m_myLevelBg.SetActive(false);
            m_myRankBg.SetActive(false);
            mScoreLabel.fontTemplateType = FontTemplateType.Template12;
            mNameLabel.fontTemplateType = FontTemplateType.Template5;
            mNameLabel.text = rank.nickname;
        }

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Ranks 1 to 3 show the medal sprite "Ranking" plus the number and hide the label; for
    /// example, rank 2 uses "Ranking2". A rank of 0, a negative rank or a rank above 3 shows the
    /// number label instead.
    /// </summary>
    private void IsTop3UI(int rank)
    {
        if (rank > 0 && rank <= 3)
        {
            mTop3RankSpr.spriteName = "Ranking"+rank.ToString();
            mTop3RankSpr.gameObject.SetActive(true);
            mRankLabel.gameObject.SetActive(false);
        }
        else
        {
            mTop3RankSpr.gameObject.SetActive(false);
            mRankLabel.gameObject.SetActive(true);
            mRankLabel.text = rank.ToString();
        }
    }

    #endregion
    public void CloseSelf()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Stripes alternate rows: (index + 1) % 2 is 0 only for odd indexes, so index 0 has no stripe,
    /// index 1 has one and index 2 has none.
    /// </summary>
    public void SetIndex(int index)
    {
        if (m_evenBg != null)
        {
            m_evenBg.gameObject.SetActive((index + 1) % 2 == 0);
        }
    }

    /// <summary>
    /// 战斗奖励结算界面排行版特有，因为其他界面均不需要此控件，所以将它写成public的方法以便调用
    /// </summary>
    public void ShowRank(bool isShow)
    {
        // The sprite and the label are switched together, so showing the rank enables both until
        // IsTop3UI separates them on the next Setup. The optional no-rank icon takes the opposite
        // state.
        mTop3RankSpr.gameObject.SetActive(isShow);
        mRankLabel.gameObject.SetActive(isShow);
        if (m_noRankIcon != null)
        {
            m_noRankIcon.gameObject.SetActive(!isShow);
        }
    }

}
