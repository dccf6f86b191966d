/*
 * Splits a bulleted text file into items and saves each item as a TraceLab artifact and as a text
 * file. Compute reads the paths, the delimiter and the two bullet styles from the configuration,
 * then passes the file's lines to get_items. get_items uses parse_line to split each line into a
 * bullet key and its text. It keeps track of the next expected key at each level, so bullets must
 * appear in sequence.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace BulletsParser_TraceLabComponent
{
    /// <summary>
    /// Selects which key sequence get_items expects at a level: 1 to 256, a to z, or i to xx.
    /// </summary>
    public enum Bullet_type
    {
        Integers,
        Letters,
        RomanNumerals
    }
    [IOSpec(IOSpecType.Output, "outputName", typeof(TLArtifactsCollection))]
    [Component(Name = "Bullets Parser", Description = "Allows user to specify bulleting format at various levels", Author = "Alex Sample", Version = "1.0", ConfigurationType = typeof(BulletsParserConfig))]
    public class BulletsParser_TL : BaseComponent
    {
        public BulletsParser_TL(ComponentLogger log)
            : base(log)
        {
            // Compute reads this same instance, which is the one exposed to the framework as
            // Configuration.
            config = new BulletsParserConfig();
            this.Configuration = config;
        }
        private BulletsParserConfig config;

        public override void Compute()
        {
            string delim = config.delimiter;
            Logger.Trace("Level 1 bullet:" + config.bullet_type_level1);
            Logger.Trace("Level 2 bullet:" + config.bullet_type_level2);
            Logger.Trace("Delimiter: " + delim);
            
            // Both the input file and the output directory come from the configuration as absolute
            // paths.
            string path = config.Artifacts.Absolute;
            string [] lines = File.ReadAllLines(path);
            List<string> items = get_items(lines,config.bullet_type_level1,config.bullet_type_level2,delim);
            
            TLArtifactsCollection collection = new TLArtifactsCollection();

            int count=0;
            string outdir = config.OutDir.Absolute;
            foreach(string item in items)
            {
            	// Each item's zero-based position is its artifact id, and the collection is stored
            	// under the name declared in the IOSpec output attribute.
            	collection.Add(new TLArtifact(Convert.ToString(count), item));
            	Workspace.Store("outputName", collection);
            	// Files are named S0.txt, S1.txt and so on in the output directory, and
            	// File.WriteAllText overwrites any file already there.
            	string file_path = Path.Combine(outdir, "S"+count+".txt");
            	File.WriteAllText(file_path,item);
            	count++;
            }
            
        }

        public static List<string> get_items(String[] lines,Bullet_type level1, Bullet_type level2, string delim)
        {
        	string [] keys_1 = new string [256];
        	for(int num = 0; num < keys_1.Length; num++)
        	{	// generate a list of numerals
        		keys_1[num]=Convert.ToString(num+1);
        	}
        	
        	string [] keys_2= {"a","b","c","d","e","f","g","h","i","j","k","l","m","n","o","p","q","r","s","t","u","v","w","x","y","z"};
        	string [] keys_3= {"i","ii","iii","iv","v","vi","vii","viii","ix","x","xi","xii","xiii","xiv","xv","xvi","xvii","xviii","xix","xx"};
        	string [] level1_keys= new string [0];
        	string [] level2_keys= new string [0];
        	if(level1 == Bullet_type.Integers)
        	{
        		level1_keys=keys_1;
        	}
        	else if (level1 == Bullet_type.Letters)
        	{
        		level1_keys=keys_2;
        	}
        	else if (level1 == Bullet_type.RomanNumerals)
        	{
        		level1_keys=keys_3;
        	}
        	
        	if(level2 == Bullet_type.Integers)
        	{
        		level2_keys=keys_1;
        	}
        	else if (level2 == Bullet_type.Letters)
        	{
        		level2_keys=keys_2;
        	}
        	else if (level2 == Bullet_type.RomanNumerals)
        	{
        		level2_keys=keys_3;
        	}
        	
			string text = "";
			string text_nums ="";
			List<string> items = new List<string>();
			// temp_keys holds the level 2 keys still expected under the current level 1 item, and
			// it restarts from the first key at each new level 1 item.
			string[] temp_keys = level2_keys;
			foreach(string line in lines)
			{
				Debug.WriteLine(line.FirstOrDefault());
				Debug.WriteLine(level1_keys.FirstOrDefault());
				string[] parsed_line = parse_line(line,delim);
				string key = parsed_line[0];
				string val = parsed_line[1];
				Debug.WriteLine("key:"+key);
				Debug.WriteLine("val:"+val);
				if (key==level1_keys.FirstOrDefault())
				{
					temp_keys=level2_keys;
					// Dropping the matched key makes the next key the expected one, so a key out
					// of order falls through to the later branches.
					level1_keys=level1_keys.Slice(1,level1_keys.Length);
					text=line;
					text_nums=text;
					items.Add(text);
				}
				else if(key == temp_keys.FirstOrDefault())
				{
					temp_keys=temp_keys.Slice(1,temp_keys.Length);
					// A level 2 item repeats its level 1 line as a prefix.
					text=text_nums + "\n"+ line;
					items.Add(text);
					
				}
				else if (items.Count > 0)
				{
					//append
					text+=line;
					// Any other line is appended to the latest item's text with no separator and
					// replaces that item. Lines before the first matched bullet are dropped
					// because no item exists yet.
					items[items.Count-1] = text;
				}
			}
			return items;
        }
        
        /// <summary>
        /// Every occurrence of the delimiter is dropped. Characters before the first one form the
        /// key and the rest form the value, so 1. Intro with a dot gives 1 and a space followed by
        /// Intro. Each character is compared as a one-character string, so only a one-character
        /// delim can match. With no match, the whole line is the key and the value is empty.
        /// </summary>
        public static string[] parse_line(String line, string delim)
        {
        	string key = "";
        	string val = "";
        	bool valid = false;
        	foreach(char ch in line)
        	{
        		Debug.WriteLine(ch);
        		if(Convert.ToString(ch)==delim)
        		{	// data check
        			Debug.WriteLine("Match");
        			valid = true;
        		}
        		else
        		{	
        			if (valid ==false)
        			{
	        			key = key + ch;
        			}
        			else if (valid ==true)
        			{
        				val = val + ch;
        			}
        			
        		}
        	}
        	return new string[]{key,val};
        }
    }
}
