// Stand-in for the PlayMaker plug-in: the scripts import its namespace and use nothing from it.
namespace HutongGames.PlayMaker { }
