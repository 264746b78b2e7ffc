using System;

namespace MockExamClient.Modules.Common
{
    public class BaseProgressbar : BasePictureBox
    {
        public int ColorIndex { get; set; }
        public float ProgressValue { get; set; }
    }
}
