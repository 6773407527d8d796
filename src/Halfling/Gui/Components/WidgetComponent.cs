/*
 * Base for the widget component schemas. Its BaseOptional holds only Active, which subclasses copy
 * before adding keys, and each subclass must supply its own OptionalNodes.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Halfling.Gui.Components;

internal abstract class WidgetComponent : GroupValidatable
{
    protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable> {
        {"Active", BasicType.Bool}
    });

    protected abstract override ReadOnlyDictionary<string, Validatable> OptionalNodes { get; }
}
