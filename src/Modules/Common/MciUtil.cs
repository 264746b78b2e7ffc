using System;

namespace MockExamClient.Modules.Common
{
    public class MciUtil : object
    {
        public string FileName { get; set; }
        public void play() { throw new NotImplementedException("MciUtil not written yet"); }
        public void StopT() { throw new NotImplementedException("MciUtil not written yet"); }
    }
}
