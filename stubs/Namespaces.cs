// Stand-ins for the RTLTMPro and Stores packages: Level.cs and AnimationScript.cs import these
// namespaces and use nothing from them.
namespace RTLTMPro { }
namespace Stores { }
