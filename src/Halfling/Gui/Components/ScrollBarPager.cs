/*
 * A scroll bar pager is checked as a Button with no keys of its own; it returns the inherited
 * BaseOptional table unchanged.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;
internal sealed class ScrollBarPager : Button
{
    protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

    public static readonly ScrollBarPager Instance = new();
    public override string Name => "ScrollBarPager";
}
