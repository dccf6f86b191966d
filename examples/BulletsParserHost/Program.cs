// Does TraceLab's part for the Bullets Parser component: creates it, fills its configuration,
// hands it a workspace, calls Compute() and prints the artifacts stored under "outputName".
using System;
using System.IO;
using BulletsParser_TraceLabComponent;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using TraceLabSDK.Types;

namespace BulletsParserHost
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Exactly five arguments are required; any other count prints the usage and exits
            // without running the component.
            if (args.Length != 5)
            {
                Console.WriteLine("usage: <artifacts file> <delimiter> <level 1 format> <level 2 format> <output dir>");
                return;
            }
            // The cast assumes the value stored under outputName is a TLArtifactsCollection; each
            // artifact prints as "Id: Text".
            foreach (TLArtifact artifact in (TLArtifactsCollection)Run(args).Load("outputName"))
            {
                Console.WriteLine(artifact.Id + ": " + artifact.Text);
            }
        }

        /// <summary>
        /// Also called by the tests, which read the returned workspace directly. Arguments map in
        /// order: artifacts file, delimiter, level-1 and level-2 bullet types, output directory.
        /// </summary>
        public static Workspace Run(string[] args)
        {
            BulletsParser_TL component = new BulletsParser_TL(new ComponentLogger());
            BulletsParserConfig config = (BulletsParserConfig)component.Configuration;
            config.Artifacts = new FilePath { Absolute = Path.GetFullPath(args[0]) };
            config.delimiter = args[1];
            // Enum.Parse is case-sensitive and throws on a name not in Bullet_type, such as
            // "integers" for "Integers".
            config.bullet_type_level1 = Enum.Parse<Bullet_type>(args[2]);
            config.bullet_type_level2 = Enum.Parse<Bullet_type>(args[3]);
            config.OutDir = new DirectoryPath { Absolute = Path.GetFullPath(args[4]) };
            // The workspace must be set before Compute, because the results are read back from it
            // afterwards.
            component.Workspace = new Workspace();
            component.Compute();
            return component.Workspace;
        }
    }
}
