/// <summary>
/// Marks a data row: the Config* tables, the rows that JSONReader fills from server replies and
/// the ones kept in save files. It declares nothing; no caller reaches a row through it.
/// </summary>
public interface IBaseDataObject
{
}
