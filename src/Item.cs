/// <summary>
/// An entry of Tournament's itemList.
/// </summary>
public class Item
{
}
