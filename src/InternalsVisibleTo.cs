// The protocol classes are internal (as generated); the tests reach them.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Game.Tests")]
