/*
 * Holds three shared damage-type IDs as static Data.ID<DamageType> values, and the private
 * constructor stops other code from creating DamageType itself.
 */
using ObjectText.Misc;

namespace ObjectText.Analyzer.Cosmoteer;

[NoInstance]
class DamageType : Data.ID<DamageType>
{
    private DamageType() { }

    public static readonly Data.ID<DamageType> Salvage = new("salvage");
    public static readonly Data.ID<DamageType> Default = new("default");
    public static readonly Data.ID<DamageType> Explosive = new("explosive");
}
