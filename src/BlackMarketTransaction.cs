/// <summary>
/// Serializable deal record: requested item, quantity cap, message and closing strings.
/// </summary>
[System.Serializable]
public class BlackMarketTransaction {
	public int requestedID;
	public int maxQty;
	public string m1;
	public string m2;
	public string m3;
	//Closing message
	public string c1;
	public string c2;
	public string c3;
}
