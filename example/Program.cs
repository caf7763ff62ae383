// The example: plays the engine's part for the game. It builds each scene, runs the frames and
// reads the host's commands from standard input, a line each (see README). With --editor it runs
// as in the editor, where steering reads the keys' axis; without it, as on a phone, where steering
// reads the tilt.
static class Program
{
	static void Main(string[] args)
	{
		Commands.Start(System.Array.IndexOf(args, "--editor") >= 0, "PlayerPrefs.txt", System.Environment.TickCount);
		string line;
		while ((line = System.Console.ReadLine()) != null && Commands.Run(line))
		{
		}
	}
}
