using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

public sealed partial class TextFormatter
{
	private StringBuilder _Builder;

	private string _Indent;

	private int _Depth;

	private string _Token;

	private Stack<string> _Contexts;

	private string _Context;

	private int _IndentLength;

	private char _IndentCharacter;

	private int _StartDepth;

	private bool _OmitRootNode;

	private bool _HasValue;

	private bool _OpenQuote;

	private string _Source;

	private string _EOL;

	private string _Equals;

	private int _Position;

	private string _PreviousType;

	private string _PreviousToken;

	private string _Open;

	private string[] _Close;

	private string _Mode;

	private string _LastWord;

	private bool _InBlock;

	private bool _BlockHasContent;

	private string[] _DelimitedValues;

	private bool _IgnoreEOL;

	private string _TokenType;

	private bool _ParseError;

	public TextFormatter(string source, FormatOptions options)
	{
		this._IndentLength = options.abj() ?? 4;
		this._IndentCharacter = options.hlc() ?? ' ';
		this._StartDepth = options.abk() ?? 0;
		this._OmitRootNode = options.hld() ?? true;
		this._Builder = new StringBuilder();
		this._Contexts = new Stack<string>();
		this._Indent = string.Empty;
		while (this._IndentLength > 0)
		{
			this._Indent += this._IndentCharacter.ToString();
			this._IndentLength--;
		}
		this._Depth = this._StartDepth;
		this._Source = source.Replace(StringTable.emz(-2124269690), string.Empty).Replace(StringTable.emz(-2124269732), string.Empty);
		if (this._Source.Length != source.Length)
		{
			this._Builder.AppendLine(StringTable.emz(-2124269690));
			this._ParseError = true;
		}
		this._LastWord = string.Empty;
		this._PreviousType = StringTable.emz(-2124269748);
		this._PreviousToken = string.Empty;
		this._OpenQuote = false;
		this._InBlock = false;
		this._BlockHasContent = false;
		this._EOL = StringTable.emz(-2124269712);
		this._Equals = StringTable.emz(-2124269717);
		this._Open = StringTable.emz(-2124269790);
		this._Close = StringTable.emz(-2124269869).Split(new char[]
		{
			' '
		});
		this._DelimitedValues = StringTable.emz(-2124269988).Split(new char[]
		{
			','
		});
		this._Context = StringTable.emz(-2124270080);
		this._Contexts.Push(this._Context);
		this._Position = 0;
		this._IgnoreEOL = false;
		while (true)
		{
			string[] next = this.aav(ref this._Position);
			this._Token = next[0];
			this._TokenType = next[1];
			if (this._TokenType == StringTable.emz(-2124270020))
			{
				break;
			}
			string type = this._TokenType;
			if (type == StringTable.emz(-2124269748))
			{
				this._InBlock = false;
				this.hky(StringTable.emz(-2124273281));
				if (this._PreviousToken == StringTable.emz(-2124273312) || this._PreviousType == StringTable.emz(-2124273189))
				{
					this.aav(default(bool?));
				}
				else if (this._PreviousType != StringTable.emz(-2124270039) && this._PreviousType != StringTable.emz(-2124269748))
				{
					if (this._PreviousType != StringTable.emz(-2124273165) && this._PreviousType != StringTable.emz(-2124273276))
					{
						this.aaw();
					}
					else if (this._DelimitedValues.Contains(this._LastWord))
					{
						this.aaw();
					}
				}
				this.aax();
			}
			else if (type == StringTable.emz(-2124270039))
			{
				this.aax();
				this.abb();
			}
			else if (type == StringTable.emz(-2124273189))
			{
				if (this._LastWord == StringTable.emz(-2124273384))
				{
					this.hky(StringTable.emz(-2124273391));
				}
				else
				{
					this.hky(StringTable.emz(-2124270080));
				}
				if (this._PreviousType != StringTable.emz(-2124273276) && this._PreviousType != StringTable.emz(-2124269748))
				{
					if (this._PreviousType == StringTable.emz(-2124273189))
					{
						this.aav(default(bool?));
					}
					else
					{
						this.aaw();
					}
				}
				this.aax();
				this.aay();
			}
			else if (type == StringTable.emz(-2124273216))
			{
				if (this._PreviousType == StringTable.emz(-2124273189))
				{
					this.aav();
					this.aaz();
				}
				else
				{
					this.aaz();
					this.aav(default(bool?));
				}
				this.aax();
				this.abb();
			}
			else if (type == StringTable.emz(-2124273165))
			{
				if (this._OpenQuote)
				{
					this.aaw();
					this.aax();
					this.aaw();
					this._OpenQuote = false;
				}
				else if (this._Token == StringTable.emz(-2124273408) || this._Token == StringTable.emz(-2124273349))
				{
					if (this._PreviousToken == StringTable.emz(-2124270509))
					{
						this.aba();
					}
					else
					{
						this.aaz();
						this.aav(default(bool?));
						this.aay();
					}
					this.aax();
					this._IgnoreEOL = true;
				}
				else
				{
					this._Mode = StringTable.emz(-2124273367);
					if (this._PreviousType == StringTable.emz(-2124273216))
					{
						if (!new string[]
						{
							StringTable.emz(-2124273372),
							StringTable.emz(-2124273441),
							StringTable.emz(-2124273461)
						}.Contains(this._Token.ToLower()))
						{
							this._Mode = StringTable.emz(-2124273415);
						}
						else
						{
							this._Mode = StringTable.emz(-2124273417);
							this.aaw();
						}
					}
					else if (this._PreviousType == StringTable.emz(-2124273183) && (this._Context == StringTable.emz(-2124270080) || this._Context == StringTable.emz(-2124273391)))
					{
						this._Mode = StringTable.emz(-2124273415);
					}
					else if (this._PreviousType == StringTable.emz(-2124273183) && this._Context == StringTable.emz(-2124273281))
					{
						this._Mode = StringTable.emz(-2124273417);
					}
					else if (this._PreviousType == StringTable.emz(-2124273260))
					{
						this._Mode = StringTable.emz(-2124273415);
					}
					else if (this._PreviousType == StringTable.emz(-2124273165))
					{
						this._Mode = StringTable.emz(-2124273417);
					}
					else if (this._PreviousType == StringTable.emz(-2124273189))
					{
						this._Mode = StringTable.emz(-2124273415);
					}
					else if (this._PreviousType == StringTable.emz(-2124270039))
					{
						this.aaw();
						this._Mode = StringTable.emz(-2124273415);
					}

					if (this._PreviousType != StringTable.emz(-2124273216) && new string[]
					{
						StringTable.emz(-2124273372),
						StringTable.emz(-2124273441),
						StringTable.emz(-2124273461)
					}.Contains(this._Token.ToLower()))
					{
						this.aav(default(bool?));
					}
					else if (this._DelimitedValues.Contains(this._Token) || this._Mode == StringTable.emz(-2124273415))
					{
						if (this._PreviousToken == StringTable.emz(-2124273372))
						{
							this.aaw();
						}
						else if ((this._PreviousType != StringTable.emz(-2124269748) && this._PreviousToken != StringTable.emz(-2124273437) && this._PreviousToken != StringTable.emz(-2124273509)) || this._Token != StringTable.emz(-2124273517))
						{
							if (this._PreviousType == StringTable.emz(-2124273165) && (this._PreviousToken == StringTable.emz(-2124273534) || this._PreviousToken == StringTable.emz(-2124273473)))
							{
								this.aaw();
							}
							else if (this._PreviousType != StringTable.emz(-2124270039))
							{
								if ((this._PreviousType != StringTable.emz(-2124269748) || this._Token != StringTable.emz(-2124273493)) && this._PreviousToken != StringTable.emz(-2124270509))
								{
									if (this._Token == StringTable.emz(-2124273499) && this._PreviousType == StringTable.emz(-2124273165) && this._LastWord == StringTable.emz(-2124273372))
									{
										this.aaw();
									}
									else
									{
										this.aav(default(bool?));
									}
								}
							}
							else if (this._DelimitedValues.Contains(this._Token) && this._PreviousToken != StringTable.emz(-2124268870))
							{
								this.aav(default(bool?));
							}
						}
					}
					else if (this._Mode == StringTable.emz(-2124273417))
					{
						this.aaw();
					}
					this.aax();
					this._LastWord = this._Token;
					if (this._Token == StringTable.emz(-2124273493))
					{
						this._InBlock = true;
						this._BlockHasContent = false;
					}
					if (this._Token == StringTable.emz(-2124273499) || this._Token == StringTable.emz(-2124273372))
					{
						this._HasValue = true;
					}
				}
			}
			else if (type == StringTable.emz(-2124273183))
			{
				this.aax();
				this._InBlock = false;
			}
			else if (type == StringTable.emz(-2124273260))
			{
				if (this._PreviousType == StringTable.emz(-2124273189) || this._PreviousType == StringTable.emz(-2124273216) || this._PreviousType == StringTable.emz(-2124273183))
				{
					this.aav(default(bool?));
				}
				else if (this._PreviousType == StringTable.emz(-2124273165))
				{
					this.aaw();
				}
				this.aax();
			}
			else if (type == StringTable.emz(-2124273276))
			{
				bool breakBefore = true;
				bool breakAfter = true;
				if (this._InBlock && this._Token != StringTable.emz(-2124273509))
				{
					this._BlockHasContent = true;
					if (this._Token == StringTable.emz(-2124270509))
					{
						this._InBlock = false;
					}
				}
				if (this._InBlock && this._Token == StringTable.emz(-2124273509) && this._Context == StringTable.emz(-2124273281))
				{
					this._BlockHasContent = false;
				}
				if (this._Token == StringTable.emz(-2124270509) && this._IgnoreEOL)
				{
					this.aax();
					this.aav(default(bool?));
					this._IgnoreEOL = false;
				}
				else if (this._Token == StringTable.emz(-2124273570))
				{
					this.aax();
				}
				else if (this._Token == StringTable.emz(-2124273509))
				{
					if (this._InBlock)
					{
						if (this._BlockHasContent)
						{
							this.aax();
							this.aav(default(bool?));
							this._BlockHasContent = false;
						}
						else
						{
							this.aax();
							this.aaw();
						}
					}
					else if (this._PreviousType == StringTable.emz(-2124273216))
					{
						this.aax();
						this.aav(default(bool?));
					}
					else if (this._Context == StringTable.emz(-2124270080))
					{
						this.aax();
						this.aav(default(bool?));
					}
					else
					{
						this.aax();
						this.aaw();
					}
				}
				else
				{
					if (this._Token == StringTable.emz(-2124273577) || this._Token == StringTable.emz(-2124273600))
					{
						if (this._PreviousToken == StringTable.emz(-2124273312))
						{
							if (this._Context == StringTable.emz(-2124270080))
							{
								this.aav(default(bool?));
							}
							breakBefore = true;
							breakAfter = false;
						}
						else
						{
							if (this._PreviousToken == StringTable.emz(-2124273543))
							{
								this.aav(default(bool?));
							}
							breakBefore = false;
							breakAfter = false;
						}
					}
					else if ((this._Token == StringTable.emz(-2124273551) || this._Token == StringTable.emz(-2124273559) || this._Token == StringTable.emz(-2124273567)) && (this._PreviousToken == StringTable.emz(-2124273534) || this._PreviousToken == StringTable.emz(-2124273408)))
					{
						breakBefore = true;
						breakAfter = false;
					}
					else if ((this._Token == StringTable.emz(-2124273551) || this._Token == StringTable.emz(-2124273559) || this._Token == StringTable.emz(-2124273567)) && this._PreviousType == StringTable.emz(-2124269748))
					{
						breakBefore = false;
						breakAfter = false;
					}
					else if (this._PreviousType == StringTable.emz(-2124273276))
					{
						breakBefore = false;
						breakAfter = false;
					}
					else if (this._PreviousType == StringTable.emz(-2124270039))
					{
						breakBefore = true;
						breakAfter = true;
					}
					else if (this._Token == StringTable.emz(-2124273639))
					{
						breakBefore = false;
						breakAfter = false;
					}
					else if (this._Token == StringTable.emz(-2124270509))
					{
						breakBefore = this.hkz();
					}
					if (breakBefore)
					{
						this.aaw();
					}
					this.aax();
					if (breakAfter)
					{
						this.aaw();
					}
				}
			}
			else if (type == StringTable.emz(-2124273226))
			{
				this.aav(default(bool?));
				this.aax();
				this.aav(default(bool?));
			}
			else if (type == StringTable.emz(-2124273315))
			{
				this.aaw();
				this.aax();
				this.aav(default(bool?));
			}
			else if (type == StringTable.emz(-2124273330))
			{
				this.aax();
			}
			this._PreviousType = this._TokenType;
			this._PreviousToken = this._Token;
		}
	}
}
