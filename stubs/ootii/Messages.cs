// Stand-in for the ootii messaging plug-in: the scripts import its namespace and use nothing from it.
namespace com.ootii.Messages { }
