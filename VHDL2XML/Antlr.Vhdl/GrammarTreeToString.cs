using System.Text;
using Antlr.Runtime.Tree;

namespace Antlr.Vhdl
{
    /// <summary>
    /// Turns a subtree of the VHDL parser back into source text: the texts of its real tokens in
    /// pre-order. Imaginary nodes (rule roots such as NAME or EXPRESSION) have no source text.
    /// </summary>
    public static class GrammarTreeToString
    {
        /// <summary>
        /// Real token texts with no separator, e.g. "work.ha" or "a(3)".
        /// </summary>
        public static string ToMyString(this ITree tree)
        {
            StringBuilder sb = new StringBuilder();
            Append(tree, sb, false);
            return sb.ToString();
        }

        /// <summary>
        /// Every real token followed by one space; a NAME subtree counts as one token, written
        /// with no space next to ( ) . , and '.
        /// </summary>
        public static string ToMyString2(this ITree tree)
        {
            StringBuilder sb = new StringBuilder();
            Append(tree, sb, true);
            return sb.ToString();
        }

        private static void Append(ITree tree, StringBuilder sb, bool spaced)
        {
            if (tree == null)
                return;
            if (IsRealToken(tree))
            {
                sb.Append(tree.Text);
                if (spaced) sb.Append(' ');
                return;
            }
            if (spaced && IsName(tree))
            {
                sb.Append(NameToString(tree));
                sb.Append(' ');
                return;
            }
            for (int i = 0; i < tree.ChildCount; i++)
                Append(tree.GetChild(i), sb, spaced);
        }

        private static string NameToString(ITree tree)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < tree.ChildCount; i++)
                Append(tree.GetChild(i), sb, true);
            string words = sb.ToString().Trim();
            foreach (string s in new string[] { "(", ")", ".", ",", "'" })
                words = words.Replace(" " + s, s).Replace(s + " ", s);
            return words;
        }

        private static bool IsRealToken(ITree tree)
        {
            CommonTree t = tree as CommonTree;
            return tree.ChildCount == 0 && t != null && t.Token != null && t.Token.TokenIndex >= 0;
        }

        private static bool IsName(ITree tree)
        {
            return tree.Type == vamsCSharp3Parser.NAME;
        }
    }
}
