/// <summary>
/// One catalogue item, as DataProvider builds it. isLocked is cleared by a rewarded video.
/// </summary>
public class BaseItem {

	public enum CurrencyType { Default }

	public string id;
	public string itemName;
	public CurrencyType currencyType;
	public int value;
	public bool isLocked;

	public BaseItem(string id, string itemName, CurrencyType currencyType, int value, bool isLocked)
	{
		this.id = id;
		this.itemName = itemName;
		this.currencyType = currencyType;
		this.value = value;
		this.isLocked = isLocked;
	}
}
