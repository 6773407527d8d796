/*
 * Describes a post shader entry: a required NameKey checked as a KeyString and an optional,
 * nullable Material.
 */
namespace ObjectText.Analyzer.Cosmoteer.Data
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using ObjectText.Analyzer.Cosmoteer;
	using ObjectText.Misc;
	using ObjectText.Nodes;
	
	internal sealed class PostShaderRules : NullableGroupValidatable
	{
		public static readonly PostShaderRules Instance = new();
		
		private static readonly ReadOnlyDictionary<String,Validatable> _required = new(new Dictionary<String, Validatable>
		{
			{ "NameKey",KeyString.Instance }
		});
		
		/// <summary>
		/// Material sits in the optional-nullable table, while NameKey sits in the required one.
		/// </summary>
		private static readonly ReadOnlyDictionary<String,Validatable> _optionalNullable = new(new Dictionary<String, Validatable>
		{
			{ "Material",Material.Instance }
		});
		
		public override String Name => "PostShader";
		protected override ReadOnlyDictionary<String,Validatable> RequiredNodes => _required;
		protected override ReadOnlyDictionary<String,Validatable> OptionalNullableNodes => _optionalNullable;
	}
}
