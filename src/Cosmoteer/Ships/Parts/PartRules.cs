/*
 * Checks a part definition node and the smaller blocks nested in it, adding errors to the shared
 * context instead of throwing. PartRules supplies three static tables (required keys, optional
 * keys and groups of alternative keys), each mapping a key to the validator for its value. Its
 * Validate override first hands the whole group to ValidateAllNodes, then adds cross-field rules
 * and checks keys that the tables do not list. PartStatValues, PartStatsCategory and
 * PartToolTipData nest inside one another to describe stats. ProhibitCategory exists only as a
 * type argument for ID, and RelativePartCriteria and VirtualInternalCell are further group
 * validators built the same table-driven way.
 */
using ObjectText.Analyzer.Cosmoteer.Data;
using ObjectText.Analyzer.Cosmoteer.Game;
using ObjectText.Analyzer.Cosmoteer.Game.Gui.Build;
using ObjectText.Analyzer.Cosmoteer.Resources;
using ObjectText.Analyzer.Cosmoteer.Ships.Buffs;
using ObjectText.Analyzer.Cosmoteer.Ships.ModifiableValues;
using ObjectText.Analyzer.Cosmoteer.Ships.Statuses;
using ObjectText.Analyzer.Cosmoteer.Simulation.MediaEffects;
using ObjectText.Misc;
using ObjectText.Nodes;

namespace ObjectText.Analyzer.Cosmoteer.Ships.Parts
{
    /// <summary>
    /// Singleton validator for a whole part definition, which must be a group node.
    /// </summary>
    internal sealed class PartRules : AlternativeValidatable
    {
        /// <summary>
        /// Keys a part must define, each mapped to the validator for its value; for example
        /// Resources must be an array of (resource ID, int) tuples, and Size an integer vector.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            ["NameKey"] = KeyString.Instance,
            ["ID"] = ID<PartRules>.Instance,
            ["EditorReplacementPartID"] = ID<PartRules>.Instance,
            ["Resources"] = BasicType.Array(BasicType.Tuple(ID<ResourceRules>.Instance, BasicType.Int)),
            ["FractionalCostToRepair"] = BasicType.Float,
            ["Size"] = IntVector2.Instance,
            ["SelectionPriority"] = BasicType.Int,
            ["SelectionTypeByRotation"] = BasicType.Bool,
            ["Density"] = BasicType.Float,
            ["MaxHealth"] = BasicType.Int,
            ["HealthType"] = GameEnums.HealthType,
            ["ExplosiveDamageAbsorption"] = Range.Instance(ModifiableFloat.Instance),
            ["CrewKillChanceWhenDestroyed"] = BasicType.Float,
            ["CrewThrowSpeedWhenDestroyed"] = BasicType.Float,
            ["InitialPenetrationResistance"] = Range.Instance(ModifiableFloat.Instance),
            ["ContinuingPenetrationResistance"] = Range.Instance(ModifiableFloat.Instance),
            ["CrewSpeedFactor"] = DirectionalCrewSpeeds.Instance,
            ["CrewCongestedSpeedFactor"] = DirectionalCrewSpeeds.Instance,
            ["CrewMinimumSpeedFactor"] = DirectionalCrewSpeeds.Instance,
            ["ProhibitedBy"] = BasicType.HashSet(ID<ProhibitCategory>.Instance),
            ["IsExternal"] = BasicType.Bool,
            ["IsRotateable"] = BasicType.Bool,
            ["IsFlippable"] = BasicType.Bool,
            ["IsWalled"] = BasicType.Bool,
            ["IsSelfDestructible"] = BasicType.Bool,
            ["GeneratorRequiresDoor"] = BasicType.Bool,
            ["AutoDoorMaxPathLength"] = BasicType.Int,
            ["ExternalWalls"] = GameEnums.AdjacencyFlags,
            ["InternalWalls"] = GameEnums.AdjacencyFlags,
            ["TypeCategories"] = BasicType.HashSet(ID<PartCategory>.Instance),
            ["RequiresCategories"] = BasicType.HashSet(ID<PartCategory>.Instance),
            ["EditorIcon"] = Sprite.Instance,
            ["FlipHRotate"] = BasicType.Array(BasicType.Int),
            ["FlipVRotate"] = BasicType.Array(BasicType.Int),
        });

        /// <summary>
        /// Keys a part may define; each one that is present is checked with the paired validator.
        /// Several entries reuse the nested validators declared further down, such as
        /// StatsByCategory, SecondaryToolTip and VirtualInternalCells.
        /// </summary>
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
        {
            ["IconNameKey"] = KeyString.Instance,
            ["JobsNameKey"] = KeyString.Instance,
            ["OtherIDs"] = BasicType.Array(ID<PartRules>.Instance),
            ["FlipWhenLoadingIDs"] = BasicType.HashSet(ID<PartRules>.Instance),
            ["DontStackInEditorGroups"] = BasicType.HashSet(ID<EditorGroupRules>.Instance),
            ["EditorParentParts"] = BasicType.Array(EditorParentPart.Instance),
            ["DefaultEditorHotkey"] = BasicType.Array(GameEnums.ViKey),
            ["DescriptionKey"] = KeyString.Instance,
            ["IsBuildable"] = BasicType.Bool,
            ["PhysicalRect"] = IntRect.Instance,
            ["SaveRect"] = IntRect.Instance,
            ["AllowedContiguity"] = GameEnums.AdjacencyFlags,
            ["GenerateRectCollider"] = BasicType.Bool,
            ["RectColliderRectType"] = GameEnums.PartRectType,
            ["BoundingRectType"] = GameEnums.PartRectType,
            ["PartNetworkOverlayMidpoint"] = Vector2.Instance,
            ["CellOccupancyFactor"] = BasicType.Float,
            ["SelectionTypeID"] = ID<PartRules>.Instance,
            ["SelectionTypeRotations"] = BasicType.Array(BasicType.Int),
            ["IgnoreRotationForMirroredSelection"] = BasicType.Bool,
            ["ConstructionWork"] = BasicType.Float,
            ["ConstructionSwapDelay"] = Time.Instance,
            ["WorkPerRepairedHealth"] = BasicType.Float,
            ["SalvageProgressMediaEffects"] = MultiMediaEffectRules.Instance,
            ["SalvageProgressMediaEffectsTimeout"] = Time.Instance,
            ["ConstructionProgressMediaEffects"] = MultiMediaEffectRules.Instance,
            ["ConstructionProgressMediaEffectsTimeout"] = Time.Instance,
            ["ConstructionFinishedMediaEffects"] = MultiMediaEffectRules.Instance,
            ["DamageResistances"] = BasicType.Dictionary(ID<DamageType>.Instance, Range.Instance(ModifiableFloat.Instance), "Key", "Value"),
            ["StatusResistances"] = BasicType.Dictionary(ID<StatusType>.Instance, StatusResistance.Instance, "Key", "Value"),
            ["CreateUnderlyingWhenDestroyed"] = BasicType.Bool,
            ["TempConstructionPartPerTile"] = ID<PartRules>.Instance,
            ["CreatePartPerTileWhenGrabbed"] = ID<PartRules>.Instance,
            ["DestroyedPartHealthFraction"] = BasicType.Float,
            ["FireDamageFactor"] = ModifiableFloat.Instance,
            ["IsCrewSalvageable"] = BasicType.Bool,
            ["HasNonContiguousPathing"] = BasicType.Bool,
            ["BlockedTravelCells"] = BasicType.HashSet(IntVector2.Instance),
            ["BlockedTravelCellDirections"] = BasicType.Dictionary(IntVector2.Instance, BasicType.Array(GameEnums.TravelDirection), "Key", "Value"),
            ["ForceManhattanPathInPart"] = BasicType.Bool,
            ["ProhibitRects"] = BasicType.Array(BasicType.Tuple(ID<ProhibitCategory>.Instance, IntRect.Instance)),
            ["ContiguityOriginPriority"] = BasicType.Int,
            ["IsLowPriorityDeconstruction"] = BasicType.Bool,
            ["ForceBrushCompatibility"] = BasicType.Bool,
            ["AllowedDoorLocations"] = BasicType.Array(IntVector2.Instance),
            ["MaxDoors"] = BasicType.Int,
            ["NoAutoDoors"] = BasicType.Bool,
            ["DoorAccessWarningLevel"] = GameEnums.AccessWarningLevel,
            ["BlueprintExternalWalls"] = GameEnums.AdjacencyFlags,
            ["ExternalWallsByCell"] = BasicType.Dictionary(IntVector2.Instance, GameEnums.AdjacencyFlags, "Key", "Value"),
            ["BlueprintExternalWallsByCell"] = BasicType.Dictionary(IntVector2.Instance, GameEnums.AdjacencyFlags, "Key", "Value"),
            ["BlueprintInternalWalls"] = GameEnums.AdjacencyFlags,
            ["InternalWallsByCell"] = BasicType.Dictionary(IntVector2.Instance, GameEnums.AdjacencyFlags, "Key", "Value"),
            ["BlueprintInternalWallsByCell"] = BasicType.Dictionary(IntVector2.Instance, GameEnums.AdjacencyFlags, "Key", "Value"),
            ["VirtualInternalCells"] = BasicType.Array(VirtualInternalCell.Instance),
            ["AffectsValidityOfCategories"] = BasicType.HashSet(ID<PartCategory>.Instance),
            ["SignificanceToggle"] = ID<PartComponentRules>.Instance,
            ["JobsIcon"] = Sprite.Instance,
            ["AIValueFactor"] = BasicType.Float,
            ["ReceivableBuffIDs"] = BasicType.HashSet(ID<BuffType>.Instance),
            ["MinBuffValues"] = BasicType.Dictionary(ID<BuffType>.Instance, BasicType.Float, "Key", "Value"),
            ["MaxBuffValues"] = BasicType.Dictionary(ID<BuffType>.Instance, BasicType.Float, "Key", "Value"),
            ["Stats"] = BasicType.Dictionary(ID<PartStatRules>.Instance, PartStatValues.Instance, "Key", "Value"),
            ["Features"] = BasicType.Array(ID<PartFeature>.Instance),
            ["StatsByCategory"] = BasicType.Array(PartStatsCategory.Instance),
            ["StatsNotesKey"] = KeyString.Instance,
            ["SecondaryToolTip"] = PartToolTipData.Instance,
            ["FractionalNonPlayerRefund"] = BasicType.Float,
        });

        /// <summary>
        /// Each entry pairs a key array with a validator array, matched by index, so UnderlyingPart
        /// is checked by the first ID validator and CreatePartWhenDestroyed by the second. Both
        /// arrays in an entry must stay the same length.
        /// </summary>
        private static readonly (string[] keys, Validatable[] validatable)[] _optionalAlternative =
        [
            (
                ["UnderlyingPart", "CreatePartWhenDestroyed"],
                [ID<PartRules>.Instance, ID<PartRules>.Instance]
            ),
            (
                ["UnderlyingPartPerTile", "CreatePartPerTileWhenDestroyed"],
                [ID<PartRules>.Instance, ID<PartRules>.Instance]
            ),
        ];

        /// <summary>
        /// Shared instance that the nested table entries and other validators reference; the class
        /// holds no per-call state, so one instance serves every part.
        /// </summary>
        public static readonly PartRules Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        protected override (string[], Validatable[])[] OptionalAlternativePairs => _optionalAlternative;
        /// <summary>
        /// Checks run in a fixed order, and each one reports into ctx and carries on, so a single
        /// pass can report several errors for the same part. The only early exit is when the node
        /// is not a group.
        /// </summary>
        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            // Anything other than a group, such as a plain field or list, cannot hold named keys,
            // so it gets one error and none of the checks below run.
            if (childInfo.Child is not GroupNode group)
            {
                ctx.AddError(childInfo.Child, $"Unable to deserialize a Part from '{childInfo.Child.GetType().Name}'.");
                return;
            }

            // Wraps the group with the caller's context for the table-driven pass; everything
            // after this either adds rules spanning several table keys (ID, IsFlippable,
            // IsRotateable) or checks keys the tables leave out (EditorGroup(s),
            // ExplosiveDamageResistance, Components, Prohibit*).
            ValidateAllNodes(new ParentNode.ChildWithContext<ParentNode>(group, childInfo.Context), ref ctx);

            // ID
            if (group.TryGetNode(ref ctx, "ID", childInfo.Context, out var idField))
            {
                // Only a field value is checked for its format; any other node shape is left to
                // the table validation of ID.
                if (idField.Child is FieldNode { } idFieldNode)
                {
                    // Only the first dot is located. For example, "ab.cd" gives 2 with length 5
                    // and passes; ".cd" gives 0, "ab." gives 2 with length 3, and "abcd" gives -1,
                    // and all three fail. "a.b.c" passes, because only the first dot is tested.
                    int clipIndex = idFieldNode.Value.IndexOf('.');
                    if (clipIndex < 1 || clipIndex >= idFieldNode.Value.Length - 1)
                    {
                        ctx.AddError(idFieldNode, $"Part ID '{idFieldNode.Value}' must be in the form of 'author_name.part_name'.");
                    }
                }
            }
            // Flippable
            bool? isFlippable = null, isRotateable = null;
            // The flags are read here because the rule spans both of them; each stays null when
            // its key is absent or when ValidateWithReturn yields no value.
            if (group.TryGetNode(ref ctx, "IsFlippable", childInfo.Context, out var isFlippableField))
            {
                BoolType.ValidateWithReturn(isFlippableField.Child, ref ctx, out isFlippable);
            }
            if (group.TryGetNode(ref ctx, "IsRotateable", childInfo.Context, out var isRotateableField))
            {
                BoolType.ValidateWithReturn(isRotateableField.Child, ref ctx, out isRotateable);
            }
            // The rule is applied only when both flags were read. A flippable part that is not
            // rotateable is rejected, while a missing flag skips the check.
            if (isFlippable != null && isRotateable != null)
            {
                if (isFlippable.Value && !isRotateable.Value)
                {
                    ctx.AddError(childInfo.Child, "Part must be IsRotateable if it is IsFlippable.");
                }
            }
            // EditorGroup(s)
            bool hasEditorGroups = group.TryGetNode(ref ctx, "EditorGroups", childInfo.Context, out var editorGroups)
                , hasEditorGroup = group.TryGetNode(ref ctx, "EditorGroup", childInfo.Context, out var editorGroup);
            // EditorGroups takes precedence: when both keys exist, only the array form is
            // validated and EditorGroup is not checked. Neither key is required, so having neither
            // adds no error.
            if (hasEditorGroups)
            {
                BasicType.Array(ID<EditorGroupRules>.Instance).ValidateNode(editorGroups, ref ctx);
            }
            else if (hasEditorGroup)
            {
                ID<EditorGroupRules>.Instance.ValidateNode(editorGroup, ref ctx);
            }
            // ExplosiveDamageResistance
            if (group.TryGetNode(ref ctx, "ExplosiveDamageResistance", childInfo.Context, out var explosiveNode))
            {
                // ExplosiveDamageResistance is not in the tables, so it is checked here as a plain
                // float, apart from the ExplosiveDamageAbsorption range entry.
                BasicType.Float.ValidateNode(explosiveNode, ref ctx);
            }
            // Components
            if (group.TryGetNode(ref ctx, "Components", childInfo.Context, out var components) && components.Child is GroupNode componentsGroup)
            {
                // Components must be a group whose children are each a component; the children are
                // collected into a list in full before any of them is validated.
                foreach (var componentNode in componentsGroup.GetChildrenWithContext(ref ctx, components.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList())
                {
                    // Void children carry no component, so they are skipped instead of being
                    // reported.
                    if (componentNode.Child is VoidNode) // these can be ignored
                        continue;

                    PartComponentRules.Instance.ValidateNode(componentNode, ref ctx);
                }
            }
            else
            {
                // Both failure cases land here. If the lookup found nothing, Child is null and the
                // missing-node message is used; otherwise the node exists but is not a group, and
                // the message names its path within the file.
                ctx.AddError(childInfo.Child, components.Child == null
                    ? "Part is missing required node 'Components'."
                    : $"Node at path {childInfo.Child.GetPathWithFile(ref ctx)}/Components must be a GroupNode.");
            }
            // Prohibits group
            bool hasProhibits = group.TryGetNode(ref ctx, "Prohibits", childInfo.Context, out var prohibitsNode);
            if (hasProhibits)
            {
                // Prohibits is optional, but its presence is remembered because the directional
                // keys below depend on it.
                BasicType.Array(ID<ProhibitCategory>.Instance).ValidateNode(prohibitsNode, ref ctx);
            }

            // Each directional key is validated as an int independently. Using one without
            // Prohibits adds an error on that key's node, so two such keys give two errors.
            foreach (string key in new[] { "ProhibitLeft", "ProhibitRight", "ProhibitAbove", "ProhibitBelow" })
            {
                if (group.TryGetNode(ref ctx, key, childInfo.Context, out var node))
                {
                    BasicType.Int.ValidateNode(node, ref ctx);

                    if (!hasProhibits)
                    {
                        ctx.AddError(node.Child, $"'{key}' used but 'Prohibits' was not specified.");
                    }
                }
            }
        }

        public override string Name => "Part";
    }

    /// <summary>
    /// A named block of stats, used in the StatsByCategory arrays of both PartRules and
    /// PartToolTipData.
    /// </summary>
    internal sealed class PartStatsCategory : GroupValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            ["NameKey"] = KeyString.Instance,
            ["Stats"] = BasicType.Dictionary(ID<PartStatRules>.Instance, PartStatValues.Instance, "Key", "Value"),
        });

        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
        {
            ["Features"] = BasicType.Array(ID<PartFeature>.Instance),
        });

        public static readonly PartStatsCategory Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "PartStatsCategory";
    }

    /// <summary>
    /// Validator for one stat value, which may be a single float field or a list of floats.
    /// </summary>
    internal sealed class PartStatValues : Validatable
    {
        public static readonly PartStatValues Instance = new();

        /// <summary>
        /// A field such as 5 is checked as one float, and a list such as [1, 2] has each element
        /// checked as a float; an empty list passes, since there is nothing to check.
        /// </summary>
        protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
        {
            switch (childInfo.Child)
            {
                case FieldNode:
                    BasicType.Float.ValidateNode(childInfo, ref ctx);
                    break;
                case ListNode list:
                    foreach (var node in list.GetChildrenWithContext(ref ctx, childInfo.Context).Select(c => new ParentNode.ChildWithContext<INode>(c.Child, c.Context)).ToList())
                    {
                        BasicType.Float.ValidateNode(node, ref ctx);
                    }
                    break;
                // Any other node shape, such as a group, is rejected with this type's name and the
                // actual node type.
                default:
                    ctx.AddError(childInfo.Child, $"Unable to deserialize a {Name} from '{childInfo.Child.GetType().Name}', must be FieldNode or ListNode.");
                    break;
            }
        }

        public override string Name => "PartStatValues";
    }

    /// <summary>
    /// Every tooltip key is optional, so an empty group passes; it backs the SecondaryToolTip key
    /// and repeats the stats keys that PartRules accepts.
    /// </summary>
    internal sealed class PartToolTipData : GroupValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
        {
            ["TitleKey"] = KeyString.Instance,
            ["DescriptionKey"] = KeyString.Instance,
            ["Stats"] = BasicType.Dictionary(ID<PartStatRules>.Instance, PartStatValues.Instance, "Key", "Value"),
            ["Features"] = BasicType.Array(ID<PartFeature>.Instance),
            ["StatsByCategory"] = BasicType.Array(PartStatsCategory.Instance),
            ["StatsNotesKey"] = KeyString.Instance,
        });

        public static readonly PartToolTipData Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

        public override string Name => "PartToolTipData";
    }

    /// <summary>
    /// For adding identifiers to part definitions that can be prohibited by other part definitions
    /// </summary>
    internal class ProhibitCategory
    {
        /// <summary>
        /// With a private constructor no instance can be made, so the class serves only as a type
        /// argument, as in ID of ProhibitCategory, for the Prohibits, ProhibitedBy and
        /// ProhibitRects keys.
        /// </summary>
        private ProhibitCategory() { }
    }

    /// <summary>
    /// Criteria for matching a neighbouring part: rotation, horizontal flip, integer ranges per
    /// side, and inclusion or exclusion by ID or category.
    /// </summary>
    internal sealed class RelativePartCriteria : AlternativeGroupValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>
        {
            ["Rot"] = BasicType.Int,
            ["FlipX"] = BasicType.Bool,
            ["Left"] = Range.Instance(BasicType.Int),
            ["Right"] = Range.Instance(BasicType.Int),
            ["Top"] = Range.Instance(BasicType.Int),
            ["Bottom"] = Range.Instance(BasicType.Int),
        });

        /// <summary>
        /// Each pair lets the singular key take one ID and the plural key take an array of IDs,
        /// matched by index to the validators.
        /// </summary>
        private static readonly (string[] keys, Validatable[] validatable)[] _optionalAlternativePairs =
        [
            (
                ["ID", "IDs"],
                [ID<PartRules>.Instance, BasicType.Array(ID<PartRules>.Instance)]
            ),
            (
                ["ExcludeID", "ExcludeIDs"],
                [ID<PartRules>.Instance, BasicType.Array(ID<PartRules>.Instance)]
            ),
            (
                ["Category", "Categories"],
                [ID<PartCategory>.Instance, BasicType.Array(ID<PartCategory>.Instance)]
            ),
            (
                ["ExcludeCategory", "ExcludeCategories"],
                [ID<PartCategory>.Instance, BasicType.Array(ID<PartCategory>.Instance)]
            ),
        ];

        public static readonly RelativePartCriteria Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;
        protected override (string[], Validatable[])[] OptionalAlternativePairs => _optionalAlternativePairs;

        public override string Name => "RelativePartCriteria";
    }

    /// <summary>
    /// Maps a cell on the part's grid, given as an integer vector, to an internal position, given
    /// as a non-integer vector; both keys are required.
    /// </summary>
    internal sealed class VirtualInternalCell : GroupValidatable
    {
        private static readonly ReadOnlyDictionary<string, Validatable> _required = new(new Dictionary<string, Validatable>
        {
            ["ExternalCell"] = IntVector2.Instance,
            ["InternalCell"] = Vector2.Instance,
        });

        public static readonly VirtualInternalCell Instance = new();
        protected override ReadOnlyDictionary<string, Validatable> RequiredNodes => _required;

        public override string Name => "VirtualInternalCell";
    }
}
