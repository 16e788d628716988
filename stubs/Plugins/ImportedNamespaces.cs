// Stand-in for two libraries whose namespaces the code imports and never uses (SimpleJSON, and the anti-cheat
// toolkit's CodeStage.AntiCheat.ObscuredTypes): the namespaces exist so that the imports resolve; nothing is in them.
namespace SimpleJSON { static class Namespace { } }
namespace CodeStage.AntiCheat.ObscuredTypes { static class Namespace { } }
