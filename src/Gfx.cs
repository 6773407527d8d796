/*
 * Validators for rendering settings. A Material, Sprite and CircleRenderer chain only declares
 * which optional keys each accepts, while Shader and Texture check their own keys by hand. Each
 * level of the chain builds its key table by copying its parent's table and adding entries, so a
 * key accepted by Material is also accepted by Sprite and CircleRenderer. Shader and Texture
 * accept either a bare field, checked as an absolute path, or a group whose keys are looked up one
 * by one and passed to the matching BasicType, GameEnums or vector validator; any other node kind
 * is reported as an error.
 */
using ObjectText.Nodes;
using ObjectText.Misc;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObjectText.Analyzer;

internal class Material : GroupValidatable
{
	public static readonly Material Instance = new();
	/// <summary>
	/// Protected so derived tables can copy it; as a static readonly field it is built once, when
	/// the type initializes.
	/// </summary>
	protected static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>()
	{
		{ "Shader", Shader.Instance },
		{ "ShaderConstants", ShaderConstantCollection.Instance },
		{ "Texture", Texture.Instance },
		{ "Color", Color.Instance },
		{ "TargetBlendMode", TargetBlendMode.Instance },
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public override string Name { get; } = "Material";
}

internal class Sprite : Material
{
	public static new readonly Sprite Instance = new();
	/// <summary>
	/// Hides Material.BaseOptional with new: the copy constructor takes Material's entries and the
	/// initializer adds three more through Add, which throws on a key already present, so repeating
	/// a Material key here would fail type initialization.
	/// </summary>
	protected new static readonly ReadOnlyDictionary<string, Validatable> BaseOptional = new(new Dictionary<string, Validatable>(Material.BaseOptional)
	{
		{ "VertexColor", Color.Instance },
		{ "Size", Vector2.Instance },
		{ "UVRect", Rect.Instance },
	});

	/// <summary>
	/// Overridden again because the property in Material is bound to Material's own table, not to
	/// this hiding field.
	/// </summary>
	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => BaseOptional;

	public override string Name { get; } = "Sprite";
}

internal sealed class CircleRenderer : Sprite
{
	public static new readonly CircleRenderer Instance = new();
	/// <summary>
	/// Copies Sprite's table, so a CircleRenderer group accepts Material keys, Sprite keys and the
	/// seven added below.
	/// </summary>
	private static readonly ReadOnlyDictionary<string, Validatable> _optional = new(new Dictionary<string, Validatable>(Sprite.BaseOptional)
	{
		{ "InnerVertexColor", Color.Instance },
		{ "InnerRadius", BasicType.Float },
		{ "Thickness", BasicType.Float },
		{ "QuadCount", BasicType.Int },
		{ "Arc", Arc.Instance },
		{ "Z", BasicType.Float },
		{ "DashRepeat", BasicType.Int },
	});

	protected override ReadOnlyDictionary<string, Validatable> OptionalNodes => _optional;

	public override string Name => "CircleRenderer";
}

internal sealed class Shader : Validatable
{
	public static readonly Shader Instance = new();

	public override string Name => "Shader";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			// A lone field is taken as the shader's file path.
			case FieldNode:
				BasicType.AbsolutePath.ValidateNode(childInfo, ref ctx);
				return;
			case GroupNode group:
				// In the group form every key is optional; only the keys found are checked.
				if (group.TryGetNode(ref ctx, "File", childInfo.Context, out var file))
				{
					BasicType.AbsolutePath.ValidateNode(file, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "VertexEntryPoint", childInfo.Context, out var vertexEntryPoint))
				{
					BasicType.String.ValidateNode(vertexEntryPoint, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "PixelEntryPoint", childInfo.Context, out var pixelEntryPoint))
				{
					BasicType.String.ValidateNode(pixelEntryPoint, ref ctx);
				}
				return;
		}

		ctx.AddError(childInfo.Child, $"Unable to deserialize a Shader from '{childInfo.Child.GetType().Name}'.");
	}
}

internal sealed class Texture : Validatable
{
	public static readonly Texture Instance = new();

	public override string Name => "Texture";

	protected override void Validate(ParentNode.ChildWithContext<INode> childInfo, ref Context ctx)
	{
		switch (childInfo.Child)
		{
			case FieldNode:
				BasicType.AbsolutePath.ValidateNode(childInfo, ref ctx);
				return;
			case GroupNode group:
				if (group.TryGetNode(ref ctx, "File", childInfo.Context, out var file))
				{
					BasicType.AbsolutePath.ValidateNode(file, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "MipLevels", childInfo.Context, out var mipLevels))
				{
					// MipLevels must be a field. The text max, in any letter case, is accepted as
					// it is, so MAX passes, while any other value such as 4 goes to BasicType.Int.
					if (mipLevels.Child is not FieldNode mipField)
					{
						ctx.AddError(mipLevels.Child, $"Unable to deserialize a String from Non-FieldNode {mipLevels.Child.GetType().Name}.");
					}
					else if (!mipField.Value.Equals("max", StringComparison.OrdinalIgnoreCase))
					{
						BasicType.Int.ValidateNode(mipLevels, ref ctx);
					}
				}
				if (group.TryGetNode(ref ctx, "ColorKey", childInfo.Context, out var colorKey))
				{
					IntColor.Instance.ValidateNode(colorKey, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "FixTransparentColors", childInfo.Context, out var fix))
				{
					BasicType.Bool.ValidateNode(fix, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "MultiplyByAlpha", childInfo.Context, out var mult))
				{
					BasicType.Bool.ValidateNode(mult, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "Compression", childInfo.Context, out var compression))
				{
					GameEnums.CompressionFormat.ValidateNode(compression, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "SampleMode", childInfo.Context, out var filter))
				{
					GameEnums.TextureSampleMode.ValidateNode(filter, ref ctx);
				}
				// When UVMode is present it covers both axes and UMode and VMode are not looked up
				// at all; only without it are the per-axis keys checked.
				if (group.TryGetNode(ref ctx, "UVMode", childInfo.Context, out var uvMode))
				{
					GameEnums.TextureUVMode.ValidateNode(uvMode, ref ctx);
				}
				else
				{
					if (group.TryGetNode(ref ctx, "UMode", childInfo.Context, out var uMode))
					{
						GameEnums.TextureUVMode.ValidateNode(uMode, ref ctx);
					}
					if (group.TryGetNode(ref ctx, "VMode", childInfo.Context, out var vMode))
					{
						GameEnums.TextureUVMode.ValidateNode(vMode, ref ctx);
					}
				}
				if (group.TryGetNode(ref ctx, "PerformanceMode", childInfo.Context, out var perf))
				{
					GameEnums.PerformanceMode.ValidateNode(perf, ref ctx);
				}
				if (group.TryGetNode(ref ctx, "Resize", childInfo.Context, out var resize))
				{
					IntVector2.Instance.ValidateNode(resize, ref ctx);
				}
				return;
		}

		// Reached for node kinds other than field or group, since both of those cases return.
		ctx.AddError(childInfo.Child, $"Unable to deserialize a Texture from '{childInfo.Child.GetType().Name}'.");
	}
}
