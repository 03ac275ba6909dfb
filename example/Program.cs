// Builds the scene, then runs the commands read from standard input, one a line.
using System;

SceneBuilder.Build();
string line;
while ((line = Console.ReadLine()) != null)
{
    Commands.Run(line);
}
