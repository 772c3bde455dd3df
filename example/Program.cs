// Starts the game in the team-select scene and plays one frame a command read from standard input.
using System;

Host host = new Host("TeamSelect");
string line;
while ((line = Console.ReadLine()) != null) {
	host.Command(line);
}
