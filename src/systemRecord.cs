/// <summary>
/// Inserts the given content as a new row of the record table.
/// </summary>
public class systemRecord
{
    public static void insertOneRecord(string content)
    {
        DB.run("insert into record (content) values (@0)", content);
    }
}
