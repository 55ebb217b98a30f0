/*
 * Pairs one parent value with a sequence of its children. Parent can be replaced later, but
 * Children is set only in the constructor. Children keeps the given sequence reference, so a lazy
 * query is re-run on each enumeration.
 */
using System.Collections.Generic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
	public class ParentWithChildren<TParent, TChild>
	{
		private TParent parent;
		private System.Collections.Generic.IEnumerable<TChild> children;

		public TParent Parent
		{
			get
			{
				return parent;
			}
			set
			{
				parent = value;
			}
		}

		public System.Collections.Generic.IEnumerable<TChild> Children
		{
			get
			{
				return children;
			}
			private set
			{
				children = value;
			}
		}

		public ParentWithChildren(TParent parent, System.Collections.Generic.IEnumerable<TChild> children)
		{
			{
				Parent = parent;
				Children = children;
			}
		}
	}

}
