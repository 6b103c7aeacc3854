// Stand-in for UnityScript's Array, which no registry serves: the framework's ArrayList does its work.
namespace UnityScript.Lang;

public class Array : System.Collections.ArrayList {}
