/// <summary>
/// One event of events.xml: a question asked in its area (1 party, 2 public, 3 media, 4 foreign,
/// 5 business, 6 staff) and shown with "?" added. yes and no hold six deltas each, in the order
/// party, public, media, foreign, business, staff.
/// </summary>
public class EventInfo
{
	public string text;
	public int[] yes;
	public int[] no;
	public int area;
}
