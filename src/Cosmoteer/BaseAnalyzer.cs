/*
 * Declares two NoInstance validators for component toggle providers and component trigger
 * providers. Each reports its own name, and its Validate body adds no errors, so any node checked
 * by either one passes unchanged.
 */
using ObjectText.Analyzer.Cosmoteer;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer;

[NoInstance]
class IComponentToggleProvider : Validatable
{
    private static readonly HashSet<string> _componentToggleProviders = new()
    {
        "",
    };

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {

    }

    public override string Name => "IComponentToggleProvider";
}

[NoInstance]
class IComponentTriggerProvider : Validatable
{
    private static readonly HashSet<string> _componentTriggerProviders = new()
    {
        "",
    };

    protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
    {

    }

    public override string Name => "IComponentTriggerProvider";
}
