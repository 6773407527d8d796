namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts;

internal class PartFeature
{
    /// <summary>
    /// Private, so nothing outside this class can create or derive from it.
    /// </summary>
    private PartFeature() // Prevent any further implementation.
    {
        
    }
}
