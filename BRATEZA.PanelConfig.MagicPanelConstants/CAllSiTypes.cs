/*
 * Provides fixed string names for object types as static read-only properties, plus two integer
 * node numbers. In the simple entries each property returns text spelled exactly like its own
 * name. In the compound entries the returned text joins a type name and an "MP_ST_" name with a
 * dot, where the property name has an underscore. The class holds no state, and its members are
 * read through the type name without creating an instance.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public class CAllSiTypes
    {
        /// <summary>
        /// Because the constructor is private, code outside the class cannot create an instance.
        /// This does not limit access to the static members.
        /// </summary>
        private CAllSiTypes()
        {
        }

        #region reserved
        /// <summary>
        /// These are properties rather than const fields. Code in other assemblies therefore reads
        /// the string at run time instead of compiling a copy of it, so editing a literal here
        /// takes effect without recompiling those callers.
        /// </summary>
        public static string MP_SI_USER { get { return "MP_SI_USER"; } }
        public static string MP_SI_INVALID { get { return "MP_SI_INVALID"; } }
        public static string MP_SI_ANY { get { return "MP_SI_ANY"; } }
        #endregion reserved

        #region used in our system
        /// <summary>
        /// Each value in this region has the same text as its property name. For example,
        /// MP_SI_ZONE returns "MP_SI_ZONE", so a string from elsewhere can be checked against these
        /// with ordinary string equality. When renaming a property, keep its literal in step, or
        /// the two will no longer match.
        /// </summary>
        public static string MP_SI_PANEL { get { return "MP_SI_PANEL"; } }
        public static string MP_SI_POINT { get { return "MP_SI_POINT"; } }
        public static string MP_SI_MODULE { get { return "MP_SI_MODULE"; } }
        public static string MP_SI_COUPLER { get { return "MP_SI_COUPLER"; } }
        public static string MP_SI_CONTROL { get { return "MP_SI_CONTROL"; } }
        public static string MP_SI_INPUT { get { return "MP_SI_INPUT"; } }
        public static string MP_SI_CITYTIE { get { return "MP_SI_CITYTIE"; } }
        public static string MP_SI_FIREEXTINGUISHER { get { return "MP_SI_FIREEXTINGUISHER"; } }
        public static string MP_SI_NAC { get { return "MP_SI_NAC"; } }
        public static string MP_SI_BUZZER { get { return "MP_SI_BUZZER"; } }
        public static string MP_SI_AUXPOWER { get { return "MP_SI_AUXPOWER"; } }
        public static string MP_SI_BATTERY { get { return "MP_SI_BATTERY"; } }
        public static string MP_SI_MAINPOWER { get { return "MP_SI_MAINPOWER"; } }
        public static string MP_SI_RAILPOWER { get { return "MP_SI_RAILPOWER"; } }
        public static string MP_SI_GROUND { get { return "MP_SI_GROUND"; } }
        public static string MP_SI_MEMORY { get { return "MP_SI_MEMORY"; } }
        public static string MP_SI_DOORHOLDER { get { return "MP_SI_DOORHOLDER"; } }
        public static string MP_SI_HVAC { get { return "MP_SI_HVAC"; } }
        public static string MP_SI_KEYDEPOT { get { return "MP_SI_KEYDEPOT"; } }
        public static string MP_SI_FBF { get { return "MP_SI_FBF"; } }
        public static string MP_SI_DIALER { get { return "MP_SI_DIALER"; } }
        public static string MP_SI_STATUS { get { return "MP_SI_STATUS"; } }
        public static string MP_SI_PRINTER { get { return "MP_SI_PRINTER"; } }
        public static string MP_SI_NETWORK { get { return "MP_SI_NETWORK"; } }
        public static string MP_SI_TRANSFER { get { return "MP_SI_TRANSFER"; } }
        public static string MP_SI_SET { get { return "MP_SI_SET"; } }
        public static string MP_SI_COUNTER { get { return "MP_SI_COUNTER"; } }
        public static string MP_SI_LOOP { get { return "MP_SI_LOOP"; } }
        public static string MP_SI_WT_GROUP { get { return "MP_SI_WT_GROUP"; } }
        public static string MP_SI_BYPASS_GROUP { get { return "MP_SI_BYPASS_GROUP"; } }
        public static string MP_SI_FAT { get { return "MP_SI_FAT"; } }
        public static string MP_SI_BLOCK_GROUP { get { return "MP_SI_BLOCK_GROUP"; } }
        public static string MP_SI_INPUT_GROUP { get { return "MP_SI_INPUT_GROUP"; } }
        public static string MP_SI_OUTPUT_GROUP { get { return "MP_SI_OUTPUT_GROUP"; } }
        public static string MP_SI_ADDRESSCARD { get { return "MP_SI_ADDRESSCARD"; } }
        public static string MP_SI_ZONE { get { return "MP_SI_ZONE"; } }
        /// <summary>
        /// These are plain name strings like the rest of the region. The getters hold no matching,
        /// ordering or counting logic.
        /// </summary>
        public static string MP_SI_MATCHALL { get { return "MP_SI_MATCHALL"; } }
        public static string MP_SI_DUMMY { get { return "MP_SI_DUMMY"; } }
        public static string MP_SI_LAST { get { return "MP_SI_LAST"; } }
        public static string MP_SI_RELAY { get { return "MP_SI_RELAY"; } }
        public static string MP_SI_LIST { get { return "MP_SI_LIST"; } }
        public static string MP_SI_TIMER { get { return "MP_SI_TIMER"; } }
        public static string MP_SI_TELESERVICE { get { return "MP_SI_TELESERVICE"; } }
        public static string MP_SI_RAM_V { get { return "MP_SI_RAM_V"; } }
        public static string MP_SI_STROBE { get { return "MP_SI_STROBE"; } }
        public static string MP_SI_SOUNDER { get { return "MP_SI_SOUNDER"; } }
        public static string MP_SI_DAMPER { get { return "MP_SI_DAMPER"; } }
        public static string MP_SI_TRANSPARENT_SERIAL { get { return "MP_SI_TRANSPARENT_SERIAL"; } }
        public static string MP_SI_IO { get { return "MP_SI_IO"; } }
        public static string MP_SI_SUPERIOR { get { return "MP_SI_SUPERIOR"; } }
        public static string MP_SI_HORN { get { return "MP_SI_HORN"; } }
        public static string MP_SI_NOT_USED { get { return "MP_SI_NOT_USED"; } }

        /// <summary>
        /// In the compound names, the underscore before "MP_ST" in the property name becomes a dot
        /// in the value. For example, MP_SI_DOORHOLDER_MP_ST_DIBT returns
        /// "MP_SI_DOORHOLDER.MP_ST_DIBT". Splitting that value at the dot gives "MP_SI_DOORHOLDER",
        /// which equals the MP_SI_DOORHOLDER value above, and "MP_ST_DIBT".
        /// </summary>
        public static string MP_SI_CONTROL_MP_ST_NONE { get { return "MP_SI_CONTROL.MP_ST_NONE"; } }
        public static string MP_SI_DOORHOLDER_MP_ST_NONE { get { return "MP_SI_DOORHOLDER.MP_ST_NONE"; } }
        public static string MP_SI_DOORHOLDER_MP_ST_DIBT { get { return "MP_SI_DOORHOLDER.MP_ST_DIBT"; } }
        public static string MP_SI_FIREEXTINGUISHER_MP_ST_FIREEX_VDS { get { return "MP_SI_FIREEXTINGUISHER.MP_ST_FIREEX_VDS"; } }
        public static string MP_SI_NAC_MP_ST_NONE { get { return "MP_SI_NAC.MP_ST_NONE"; } }
        /// <summary>
        /// These two combine MP_SI_INVALID from the reserved region with a subtype. Their values
        /// still start with that reserved string followed by a dot.
        /// </summary>
        public static string MP_SI_INVALID_MP_ST_RAS { get { return "MP_SI_INVALID.MP_ST_RAS"; } }
        public static string MP_SI_INVALID_MP_ST_NONE { get { return "MP_SI_INVALID.MP_ST_NONE"; } }
        #endregion used in our system
        /// <summary>
        /// Node numbers of the pseudo users (the SMM user and the general user).
        /// </summary>
        public const int PseudoNodeNumberSMMUser = 10008;
        /// <summary>
        /// Unlike the strings above, these are const. The values 10001 and 10008 are copied into
        /// any compiled code that uses them, so changing either number means recompiling those
        /// callers.
        /// </summary>
        public const int PseudoNodeNumberGeneral = 10001;
    }
}
