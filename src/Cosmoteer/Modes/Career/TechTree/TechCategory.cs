/*
 * Provides a memberless value type that TechRules uses as the type argument of ID<TechCategory>.
 * Equals always returns true and GetHashCode always returns 0, so any two values compare equal and
 * hash alike.
 */
using System.Text;

namespace ObjectText.Analyzer.Cosmoteer.Modes.Career.TechTree;

public readonly struct TechCategory : IEquatable<TechCategory>
{
	public static bool operator !=(TechCategory left, TechCategory right)
	{
		return !(left == right);
	}

	public static bool operator ==(TechCategory left, TechCategory right)
	{
		return left.Equals(right);
	}

	public override int GetHashCode()
	{
		return 0;
	}

	public override bool Equals(object obj)
	{
		return ((obj is TechCategory) && this.Equals((TechCategory)obj));
	}

	public bool Equals(TechCategory other)
	{
		return true;
	}

	/// <summary>
	/// PrintMembers returns false, so no extra space is appended and the result is "TechCategory {
	/// }".
	/// </summary>
	public override string ToString()
	{
		StringBuilder stringBuilder = new StringBuilder();
		stringBuilder.Append("TechCategory");
		stringBuilder.Append(" { ");
		if (PrintMembers(stringBuilder))
		{
			stringBuilder.Append(' ');
		}
		stringBuilder.Append('}');
		return stringBuilder.ToString();
	}

	private bool PrintMembers(StringBuilder builder)
	{
		return false;
	}
}
