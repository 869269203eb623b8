public enum DeleteMode
{
	Normal,
	SkipLinks,
	LinksOnly
}
