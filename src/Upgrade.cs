/// <summary>
/// Holds one upgrade's display header and description with its numeric effect and cost.
/// </summary>
public struct Upgrade{

	public string header;
	public string desc;
	public double effect;
	public double cost;

	public Upgrade(string header, string desc, double effect, double cost){
		this.header = header;
		this.desc = desc;
		this.effect = effect;
		this.cost = cost;
	}

}
