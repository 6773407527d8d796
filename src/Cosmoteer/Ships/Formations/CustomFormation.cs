/*
 * Validates a formation given as an array of ship entries. Each ShipInfo entry must give the
 * preferred ship, the ship it follows by ID and index, and the follow radius, angle and rotation
 * along with their modes.
 */
using System.Collections.ObjectModel;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Formations;

internal sealed class CustomFormation : Formation
{
    private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "Ships", BasicType.Array(ShipInfo.Instance) } });
    protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

    public override string Name => "CustomFormation";

    public static readonly CustomFormation Instance = new();

    internal sealed class ShipInfo : GroupValidatable
    {
        /// <summary>
        /// All eight nodes are required. UseWorldRelativeFollowAngle is a boolean flag and
        /// FollowRotationMode is a game enum, while both angles are directions.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>() { { "PreferredShipID", ObjectID.Instance }, { "FollowsID", ObjectID.Instance }, { "FollowsIndex", BasicType.Int }, { "FollowRadius", BasicType.Float }, { "UseWorldRelativeFollowAngle", BasicType.Bool }, { "FollowAngle", Direction.Instance }, { "FollowRotationMode", GameEnums.FollowRotationMode }, { "FollowRotation", Direction.Instance } });
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        public override string Name => "ShipInfo";

        public static readonly ShipInfo Instance = new();
    }
}
