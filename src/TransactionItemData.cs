/*
 * Serializable record of an item amount, name and type. ToString prints them as, for example,
 * [TransactionItemData] Amount: 3 Name: gem Type: hard.
 */
using System;

[Serializable]
public class TransactionItemData
{
	public int itemAmount;
	public string itemName;
	public string itemType;
	
	public TransactionItemData(int amount, string name, string type) {
		this.itemAmount = amount;
		this.itemName = name;
		this.itemType = type;
	}
	
	public override string ToString ()
	{
		return string.Format ("[TransactionItemData] Amount: {0} Name: {1} Type: {2}", this.itemAmount, this.itemName, this.itemType);
	}
	
}
