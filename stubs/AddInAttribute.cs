// Stand-in for the host CAD program's API (see README.md): Mono has no System.AddIn, so this
// attribute, which AppAddIn carries, stands in for System.AddIn.AddInAttribute.
namespace System.AddIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddInAttribute : Attribute
    {
        public AddInAttribute(string name) { Name = name; }

        public string Name { get; }
        public string Version { get; set; }
        public string Publisher { get; set; }
        public string Description { get; set; }
    }
}
