/*
 * Converts between XML text and plugin data objects with XmlSerializer, and maps the configured
 * base language name to two language enumerations. Each deserializer turns its input string into
 * bytes, writes them into a MemoryStream, rewinds it and deserializes one fixed type. If that
 * conversion throws, the method returns the default object it built before the try block.
 * DeserializePluginDetails returns it silently, while the other two log the exception chain first.
 * SerializeToXml goes the other way for any object's runtime type and yields an empty string on
 * failure, and both language methods share one normalisation of the configured name and fall back
 * to English.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Sublight.Plugins.SubtitleProvider.Types;

namespace VelteVik
{
    public sealed partial class PluginSerializer
    {
        /// <summary>
        /// Parses plugin details XML into a PluginDetails object, using StringToByteArray for the
        /// string-to-bytes step, unlike the other deserializers, which use StrToByteArray.
        /// </summary>
        public static MCM_Common.PluginDetails DeserializePluginDetails(string sPluginDetails)
        {
            // Built before the try so that a failed parse still returns a non-null,
            // default-constructed instance.
            MCM_Common.PluginDetails PD = new MCM_Common.PluginDetails();
            try
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                Byte[] buffer = Common.Utils.StringToByteArray(sPluginDetails); //Convert string => byte array          
                stream.Write(buffer, 0, buffer.Length);
                // Write leaves the position at the end of the data, so the stream must be rewound
                // or Deserialize would start reading past the last byte.
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(MCM_Common.PluginDetails));
                PD = (MCM_Common.PluginDetails)Serializer.Deserialize(stream);
                stream.Dispose();
            }
            catch { }
            // The empty catch above swallows every failure without logging, so a caller cannot
            // tell a default object from a parse error.
            return PD;
        }
        /// <summary>
        /// Parses a movie result XML string into a MovieResult. On failure it logs the whole input
        /// string and the exception chain through Error_Log_Wrapper, then returns the
        /// default-constructed result.
        /// </summary>
        public static MCM_Common.MovieResult DeserializeMovieResult(string formatedResult)
        {
            MCM_Common.MovieResult movieresult = new MCM_Common.MovieResult();
            try
            {
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                Byte[] buffer = Common.Utils.StrToByteArray(formatedResult); //Convert string => byte array    
                stream.Write(buffer, 0, buffer.Length);
                // Rewinding is required for the same reason as in the other deserializers: the
                // write moves the position to the end of the buffer.
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(MCM_Common.MovieResult));
                movieresult = (MCM_Common.MovieResult)Serializer.Deserialize(stream);
                stream.Dispose();
            }
            catch (Exception ex) { Error_Log_Wrapper("MCM_ERROR[DE-SERIAL] Could not get Serialize Movie Result '" + formatedResult + "': " + DiagnosticsHelper.DescribeExceptionChain(ex)); }
            return movieresult;
        }
        /// <summary>
        /// Parses movie info XML into MovieInfo_FromPlugin after renaming the older Subtitle type
        /// names to MCM_MovieInfo. Unlike the other two deserializers, it reads through an
        /// XmlTextReader rather than straight from the stream.
        /// </summary>
        public static PluginSerializer.MovieInfo_FromPlugin DeserializePluginMovieInfo(string formatedDetails)
        {
            // Returned unchanged if any step fails, including a null input, where the first
            // Replace throws a NullReferenceException that the catch logs.
            PluginSerializer.MovieInfo_FromPlugin plugingMovieDetails = new PluginSerializer.MovieInfo_FromPlugin();
            try
            {
                //Handle legacy formating
                formatedDetails = formatedDetails.Replace("Sublight.Plugins.SubtitleProvider.Info.Subtitle", "MCM.MCM_MovieInfo");
                // Must run after the fully qualified replacement: if it ran first, the long name
                // would become Sublight.Plugins.MCM_MovieInfoProvider.Info.MCM_MovieInfo and the
                // first Replace would never match. This call rewrites every remaining occurrence
                // of Subtitle anywhere in the text, element names and content alike.
                formatedDetails = formatedDetails.Replace("Subtitle", "MCM_MovieInfo");
                System.IO.MemoryStream stream = new System.IO.MemoryStream();
                Byte[] buffer = Common.Utils.StrToByteArray(formatedDetails); //Convert string => byte array
                stream.Write(buffer, 0, buffer.Length);
                stream.Seek(0, SeekOrigin.Begin);
                System.Xml.Serialization.XmlSerializer Serializer = new System.Xml.Serialization.XmlSerializer(typeof(PluginSerializer.MovieInfo_FromPlugin));
                // Wrapping the stream in an XmlTextReader lets the resolver be set before parsing
                // begins.
                XmlTextReader reader = new XmlTextReader(stream);
                // With no resolver, the reader does not fetch external resources such as DTDs or
                // entities referenced by the document.
                reader.XmlResolver = null;
                plugingMovieDetails = (PluginSerializer.MovieInfo_FromPlugin)Serializer.Deserialize(reader);
                stream.Dispose();
            }
            catch (Exception ex)
            {
                // Both failure lines go through MCE: a fixed tag first, then the exception chain.
                // Neither line includes the input text, unlike the movie result path.
                MCE("[GET_MOVIE_INFO][DESERIALIZE][XML_EXCEPTION]");
                MCE("XML_EXCEPTION: " + DiagnosticsHelper.DescribeExceptionChain(ex));
            }
            return plugingMovieDetails;
        }
        /// <summary>
        /// Serializes any object to an XML string using a serializer built for the object's runtime
        /// type, so derived types are written with their own members.
        /// </summary>
        public static string SerializeToXml(object objectToSerialize)
        {
            try
            {
                // A null argument throws here on GetType, and the catch below turns that into a
                // logged error and an empty string.
                XmlSerializer x = new System.Xml.Serialization.XmlSerializer(objectToSerialize.GetType());
                System.IO.MemoryStream ms = new System.IO.MemoryStream();
                x.Serialize(ms, objectToSerialize);
                // ToArray copies out only the written bytes, and ms.Length gives their count, so
                // the text conversion covers exactly the serialized output.
                string ret = Common.Utils.ByteArrayToStr(ms.ToArray(), (int)ms.Length);
                ms.Dispose();
                return ret;
            }
            catch (Exception ex)
            {
                Error_Log_Wrapper("XML_EXCEPTION: " + DiagnosticsHelper.DescribeExceptionChain(ex));
            }

            // Reached only after the catch has logged, so an empty string means serialization
            // failed rather than produced no XML.
            return string.Empty;
        }
        /// <summary>
        /// Maps the configured base language name to a PluginSerializer.LanguageCode value.
        /// ToSublightLanguage below keeps the same list of 40 names in the same order, so adding a
        /// language means editing both chains.
        /// </summary>
        public static PluginSerializer.LanguageCode ToLanguageCode()
        {
            // Normalises the configured name by removing every occurrence of the SubtitleInfo_URL
            // string, then trimming and lowercasing it. For example, "  Portuguese Brazilian "
            // becomes "portuguese brazilian" and maps to PortugueseBrazilian.
            string BaseLanguage = Common.Utils.MCM_String(MCM_Strings.BaseLanguage).Replace(MCM_Strings.SubtitleInfo_URL, string.Empty).Trim().ToLower();
            // Comparisons are exact equality on the normalised text, so "portuguese" being checked
            // before "portuguese brazilian" does not shadow it. Any name not in the list,
            // including an empty one, falls through to English.
            if (BaseLanguage == "albanian")
                return PluginSerializer.LanguageCode.Albanian;
            else if (BaseLanguage == "arabic")
                return PluginSerializer.LanguageCode.Arabic;
            else if (BaseLanguage == "bengali")
                return PluginSerializer.LanguageCode.Bengali;
            else if (BaseLanguage == "bosnian")
                return PluginSerializer.LanguageCode.Bosnian;
            else if (BaseLanguage == "bulgarian")
                return PluginSerializer.LanguageCode.Bulgarian;
            else if (BaseLanguage == "croatian")
                return PluginSerializer.LanguageCode.Croatian;
            else if (BaseLanguage == "czech")
                return PluginSerializer.LanguageCode.Czech;
            else if (BaseLanguage == "danish")
                return PluginSerializer.LanguageCode.Danish;
            else if (BaseLanguage == "english")
                return PluginSerializer.LanguageCode.English;
            else if (BaseLanguage == "estonian")
                return PluginSerializer.LanguageCode.Estonian;
            else if (BaseLanguage == "finnish")
                return PluginSerializer.LanguageCode.Finnish;
            else if (BaseLanguage == "french")
                return PluginSerializer.LanguageCode.French;
            else if (BaseLanguage == "german")
                return PluginSerializer.LanguageCode.German;
            else if (BaseLanguage == "greek")
                return PluginSerializer.LanguageCode.Greek;
            else if (BaseLanguage == "hebrew")
                return PluginSerializer.LanguageCode.Hebrew;
            else if (BaseLanguage == "hindi")
                return PluginSerializer.LanguageCode.Hindi;
            else if (BaseLanguage == "hungarian")
                return PluginSerializer.LanguageCode.Hungarian;
            else if (BaseLanguage == "indonesian")
                return PluginSerializer.LanguageCode.Indonesian;
            else if (BaseLanguage == "italian")
                return PluginSerializer.LanguageCode.Italian;
            else if (BaseLanguage == "japanese")
                return PluginSerializer.LanguageCode.Japanese;
            else if (BaseLanguage == "korean")
                return PluginSerializer.LanguageCode.Korean;
            else if (BaseLanguage == "lithuanian")
                return PluginSerializer.LanguageCode.Lithuanian;
            else if (BaseLanguage == "macedonian")
                return PluginSerializer.LanguageCode.Macedonian;
            else if (BaseLanguage == "malay")
                return PluginSerializer.LanguageCode.Malay;
            else if (BaseLanguage == "norwegian")
                return PluginSerializer.LanguageCode.Norwegian;
            else if (BaseLanguage == "persian")
                return PluginSerializer.LanguageCode.Persian;
            else if (BaseLanguage == "polish")
                return PluginSerializer.LanguageCode.Polish;
            else if (BaseLanguage == "portuguese")
                return PluginSerializer.LanguageCode.Portuguese;
            else if (BaseLanguage == "portuguese brazilian")
                return PluginSerializer.LanguageCode.PortugueseBrazilian;
            else if (BaseLanguage == "romanian")
                return PluginSerializer.LanguageCode.Romanian;
            else if (BaseLanguage == "russian")
                return PluginSerializer.LanguageCode.Russian;
            else if (BaseLanguage == "serbian")
                return PluginSerializer.LanguageCode.Serbian;
            else if (BaseLanguage == "slovak")
                return PluginSerializer.LanguageCode.Slovak;
            else if (BaseLanguage == "slovenian")
                return PluginSerializer.LanguageCode.Slovenian;
            else if (BaseLanguage == "spanish")
                return PluginSerializer.LanguageCode.Spanish;
            else if (BaseLanguage == "swedish")
                return PluginSerializer.LanguageCode.Swedish;
            else if (BaseLanguage == "thai")
                return PluginSerializer.LanguageCode.Thai;
            else if (BaseLanguage == "turkish")
                return PluginSerializer.LanguageCode.Turkish;
            else if (BaseLanguage == "ukrainian")
                return PluginSerializer.LanguageCode.Ukrainian;
            else if (BaseLanguage == "vietnamese")
                return PluginSerializer.LanguageCode.Vietnamese;

            // Default
            return PluginSerializer.LanguageCode.English;
        }
        /// <summary>
        /// Performs the same mapping as ToLanguageCode, but returns the Sublight Language
        /// enumeration for use with the subtitle provider types.
        /// </summary>
        public static Sublight.Plugins.SubtitleProvider.Types.Language ToSublightLanguage()
        {
            // Repeats the normalisation from ToLanguageCode exactly, so the same configured name
            // always selects the matching entry in both enumerations.
            string BaseLanguage = Common.Utils.MCM_String(MCM_Strings.BaseLanguage).Replace(MCM_Strings.SubtitleInfo_URL, string.Empty).Trim().ToLower();
            // Each branch compares the full normalised string, and an unmatched or empty name
            // reaches the English default at the end.
            if (BaseLanguage == "albanian")
                return Language.Albanian;
            else if (BaseLanguage == "arabic")
                return Language.Arabic;
            else if (BaseLanguage == "bengali")
                return Language.Bengali;
            else if (BaseLanguage == "bosnian")
                return Language.Bosnian;
            else if (BaseLanguage == "bulgarian")
                return Language.Bulgarian;
            else if (BaseLanguage == "croatian")
                return Language.Croatian;
            else if (BaseLanguage == "czech")
                return Language.Czech;
            else if (BaseLanguage == "danish")
                return Language.Danish;
            else if (BaseLanguage == "english")
                return Language.English;
            else if (BaseLanguage == "estonian")
                return Language.Estonian;
            else if (BaseLanguage == "finnish")
                return Language.Finnish;
            else if (BaseLanguage == "french")
                return Language.French;
            else if (BaseLanguage == "german")
                return Language.German;
            else if (BaseLanguage == "greek")
                return Language.Greek;
            else if (BaseLanguage == "hebrew")
                return Language.Hebrew;
            else if (BaseLanguage == "hindi")
                return Language.Hindi;
            else if (BaseLanguage == "hungarian")
                return Language.Hungarian;
            else if (BaseLanguage == "indonesian")
                return Language.Indonesian;
            else if (BaseLanguage == "italian")
                return Language.Italian;
            else if (BaseLanguage == "japanese")
                return Language.Japanese;
            else if (BaseLanguage == "korean")
                return Language.Korean;
            else if (BaseLanguage == "lithuanian")
                return Language.Lithuanian;
            else if (BaseLanguage == "macedonian")
                return Language.Macedonian;
            else if (BaseLanguage == "malay")
                return Language.Malay;
            else if (BaseLanguage == "norwegian")
                return Language.Norwegian;
            else if (BaseLanguage == "persian")
                return Language.Persian;
            else if (BaseLanguage == "polish")
                return Language.Polish;
            else if (BaseLanguage == "portuguese")
                return Language.Portuguese;
            else if (BaseLanguage == "portuguese brazilian")
                return Language.PortugueseBrazilian;
            else if (BaseLanguage == "romanian")
                return Language.Romanian;
            else if (BaseLanguage == "russian")
                return Language.Russian;
            else if (BaseLanguage == "serbian")
                return Language.Serbian;
            else if (BaseLanguage == "slovak")
                return Language.Slovak;
            else if (BaseLanguage == "slovenian")
                return Language.Slovenian;
            else if (BaseLanguage == "spanish")
                return Language.Spanish;
            else if (BaseLanguage == "swedish")
                return Language.Swedish;
            else if (BaseLanguage == "thai")
                return Language.Thai;
            else if (BaseLanguage == "turkish")
                return Language.Turkish;
            else if (BaseLanguage == "ukrainian")
                return Language.Ukrainian;
            else if (BaseLanguage == "vietnamese")
                return Language.Vietnamese;

            // Default
            return Language.English;
        }

    }
}
