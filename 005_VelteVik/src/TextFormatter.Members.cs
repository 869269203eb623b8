using System;
using System.Text;

/// <summary>
/// The reading and writing half of TextFormatter, which lays out JSON-like text: the reader (aav)
/// gives each token with its kind, and the writer puts it out with spaces, new lines and indents.
/// </summary>
public sealed partial class TextFormatter
{
	/// <summary>Lays out text with the default options.</summary>
	public static string Beautify(string text)
	{
		return new TextFormatter(text, new FormatOptions()).ToString();
	}

	public override string ToString()
	{
		return this._Builder.ToString().TrimEnd();
	}

	// The next token and its kind: an opening or a closing bracket, a word (a quoted text, a number, a
	// name), a single punctuation mark, or the end of the text.
	private string[] aav(ref int position)
	{
		while (position < this._Source.Length && char.IsWhiteSpace(this._Source[position]))
			position++;
		if (position >= this._Source.Length)
			return new[] { string.Empty, StringTable.emz(-2124270020) };
		char c = this._Source[position];
		int start = position++;
		if ("{[(".IndexOf(c) >= 0)
			return new[] { c.ToString(), StringTable.emz(-2124273189) };
		if ("}])".IndexOf(c) >= 0)
			return new[] { c.ToString(), StringTable.emz(-2124273216) };
		if (c == '"' || c == '\'')
		{
			while (position < this._Source.Length && this._Source[position] != c)
				position += this._Source[position] == '\\' ? 2 : 1;
			position = Math.Min(position + 1, this._Source.Length);
			return new[] { this._Source.Substring(start, position - start), StringTable.emz(-2124273165) };
		}
		if (char.IsLetterOrDigit(c) || c == '-' || c == '_')
		{
			while (position < this._Source.Length && (char.IsLetterOrDigit(this._Source[position]) || "-_.+".IndexOf(this._Source[position]) >= 0))
				position++;
			return new[] { this._Source.Substring(start, position - start), StringTable.emz(-2124273165) };
		}
		return new[] { c.ToString(), StringTable.emz(-2124273276) };
	}

	// A new line at the current indent; none where the line is still empty, unless forced.
	private void aav(bool? force = null)
	{
		string text = this._Builder.ToString();
		int trailing = text.Length - text.TrimEnd(' ', '\t', this._IndentCharacter).Length;
		this._Builder.Length -= trailing;
		if (this._Builder.Length > 0 && (force == true || !this._Builder.ToString().EndsWith(Environment.NewLine)))
			this._Builder.AppendLine();
		for (int i = 0; i < this._Depth; i++)
			this._Builder.Append(this._Indent);
	}

	// A space, unless one or a new line is already there.
	private void aaw()
	{
		if (this._Builder.Length > 0 && !char.IsWhiteSpace(this._Builder[this._Builder.Length - 1]))
			this._Builder.Append(' ');
	}

	private void aax()
	{
		this._Builder.Append(this._Token);
	}

	private void aay()
	{
		this._Depth++;
	}

	private void aaz()
	{
		if (this._Depth > this._StartDepth)
			this._Depth--;
	}

	// Joins the token to the line before it.
	private void aba()
	{
		string text = this._Builder.ToString();
		this._Builder.Length = text.TrimEnd().Length;
	}

	private void hky(string context)
	{
		this._Contexts.Push(context);
		this._Context = context;
	}

	private void abb()
	{
		if (this._Contexts.Count > 1)
			this._Contexts.Pop();
		this._Context = this._Contexts.Peek();
	}

	// A break before the token only at the top level.
	private bool hkz()
	{
		return this._Contexts.Count == 1;
	}
}
