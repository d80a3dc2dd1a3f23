// Stand-in for the Swarm social service's client: no service is reached.
public static class Swarm
{
	public static void init(int appId, string appKey) { }
}
