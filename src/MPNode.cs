/*
 * Tree view node that stores a FileInfo in its Tag and searches its subtree depth-first for the
 * node whose file has a given full path.
 */
using System.IO;
using System.Windows.Forms;

using QuartzTypeLib;

namespace MediaTalk
{
	class MPNode : TreeNode
	{
		public MPNode(System.IO.FileInfo target)
		{	
			Tag = target;
			Name = target.Name;
			Text = target.Name;
		}

		public System.IO.FileInfo FileInfo
		{
			get {return (System.IO.FileInfo)Tag;}
			set {Tag = value;}
		}

		public MPNode FindNode(System.IO.FileInfo target)
		{
			System.IO.FileInfo thisInfo = FileInfo;
			// The paths are compared as exact strings, so the case and form must match, and the
			// first match in depth-first order wins.
			if (target.FullName ==  thisInfo.FullName)
				return this;

			// Every child must be an MPNode, or the cast in this loop throws.
			foreach(MPNode m in Nodes)
			{
				MPNode r = m.FindNode(target);
				if (r != null)
					return r;
			}
			
			return null;

		}
		public MPNode FindNode(string target)
		{
			System.IO.FileInfo targetInfo = new System.IO.FileInfo(target);
			return FindNode(targetInfo);
							
		}

	}
}
