internal partial class Module1
{
	/// <summary>
	/// Sets up the roots at +16 and +24; +16 later holds the Lhm.Visitor.
	/// </summary>
	internal unsafe static innerVisitor* ConstructInnerVisitor(innerVisitor* self)
	{
		ConstructRoot((msclr.hk*)((long)self + 16));
		ConstructRoot((msclr.ta*)((long)self + 24));
		return self;
	}
}
