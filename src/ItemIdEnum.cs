/// <summary>
/// Item ids that the code names. The species scan book (an album card, item type 42) is 42001, the
/// same id as PokedexMgr.POKEX_ITEM_ID.
/// </summary>
public enum ItemIdEnum
{
    Species_scan_book = 42001,
}
