// Stand-in for TraceLab's SDK (TraceLabSDK), which no registry serves: only the members that
// the Bullets Parser component and the example host use. TraceLab itself is not rebuilt.
using System;
using System.Collections.Generic;

namespace TraceLabSDK
{
    public enum IOSpecType
    {
        Output
    }

    public class IOSpecAttribute : Attribute
    {
        /// <summary>
        /// The arguments are ignored in this stub, whereas TraceLab keeps them to describe the
        /// component's output.
        /// </summary>
        public IOSpecAttribute(IOSpecType type, string name, Type dataType)
        {
        }
    }

    public class ComponentAttribute : Attribute
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string Author { get; set; }
        public string Version { get; set; }
        public Type ConfigurationType { get; set; }
    }

    public class ComponentLogger
    {
        /// <summary>
        /// Prints to the console in this stub, whereas TraceLab routes the message to its own log.
        /// </summary>
        public void Trace(string message)
        {
            Console.WriteLine(message);
        }
    }

    public class Workspace
    {
        private Dictionary<string, object> _values = new Dictionary<string, object>();

        public void Store(string name, object value)
        {
            _values[name] = value;
        }

        public object Load(string name)
        {
            return _values[name];
        }
    }

    public abstract class BaseComponent
    {
        protected BaseComponent(ComponentLogger log)
        {
            Logger = log;
        }

        protected ComponentLogger Logger { get; private set; }
        public object Configuration { get; set; }
        public Workspace Workspace { get; set; }

        public abstract void Compute();
    }
}

namespace TraceLabSDK.Component.Config
{
    public class FilePath
    {
        public string Absolute { get; set; }
    }

    public class DirectoryPath
    {
        public string Absolute { get; set; }
    }
}

namespace TraceLabSDK.Types
{
    public class TLArtifact
    {
        public TLArtifact(string id, string text)
        {
            Id = id;
            Text = text;
        }

        public string Id { get; private set; }
        public string Text { get; private set; }
    }

    public class TLArtifactsCollection : List<TLArtifact>
    {
    }
}
