/*
 * Serializable record of a virtual currency amount, name and type, all set together by the
 * constructor. ToString prints them as, for example, [VirtualCurrencyData] Amount: 100 Name: coins
 * Type: soft.
 */
using System;

[Serializable]
public class VirtualCurrencyData
{
	public int virtualCurrencyAmount;
	public string virtualCurrencyName;
	public string virtualCurrencyType;
	
	public VirtualCurrencyData(int amount, string name, string type) {
		this.virtualCurrencyAmount = amount;
		this.virtualCurrencyName = name;
		this.virtualCurrencyType = type;
	}
	
	public override string ToString ()
	{
		return string.Format ("[VirtualCurrencyData] Amount: {0} Name: {1} Type: {2}", this.virtualCurrencyAmount, this.virtualCurrencyName, this.virtualCurrencyType);
	}
	
}
