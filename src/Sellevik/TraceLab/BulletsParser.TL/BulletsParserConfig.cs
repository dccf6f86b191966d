/*
 * Holds the settings that BulletsParser_TL reads in Compute: the input file, the output directory,
 * the delimiter, and the bullet style for each of the two levels. The DisplayName and Description
 * attributes label each property for whoever edits the configuration.
 */
using System.ComponentModel;
using TraceLabSDK;
using TraceLabSDK.Component.Config;

namespace BulletsParser_TraceLabComponent
{
    public class BulletsParserConfig
    {
        private FilePath _file;
        private string _delimiter;
        private Bullet_type _bullet_type_l1;
        private Bullet_type _bullet_type_l2;
        private DirectoryPath _outDir;

        [DisplayName("Artifacts location")]
        [Description("Location of artifacts file")]
        public FilePath Artifacts
        {
            get { return _file; }
            set { _file = value; }
        }
        /// <summary>
        /// parse_line compares this value against each character of a line, so only a
        /// single-character value can separate a key from its text.
        /// </summary>
        [DisplayName("Delimiter")]
        [Description("Set delimiter between number/bullet and text. e.g. \'.\' or \',\'")]
        public string delimiter
        {
            get { return _delimiter; }
            set { _delimiter = value; }
        }
        /// <summary>
        /// get_items tests level 1 before level 2, so when both levels use one style, a shared key
        /// matches level 1 first.
        /// </summary>
        [DisplayName("Level 1 bullet format")]
        [Description("Set level 1 bulleting format as 'numbers', 'letters', or 'roman numerals'")]
        public Bullet_type bullet_type_level1
        {
        	get {return _bullet_type_l1;}
        	set {_bullet_type_l1 = value;}
        }
        [DisplayName("Level 2 bullet format")]
        [Description("Set level 2 bulleting format as 'numbers', 'letters', or 'roman numerals'")]
        public Bullet_type bullet_type_level2
        {
        	get {return _bullet_type_l2;}
        	set {_bullet_type_l2 = value;}
        }
        [DisplayName("Output Directory")]
        [Description("Directory for output files")]
        public DirectoryPath OutDir
        {
            get {return _outDir;}
            set {_outDir = value;}
        }
        
    }
    
}
