namespace Planet.Model.Entity.TileEntity
{
    public class FurnaceProcess
    {
        /// <summary>
        /// Проверка на активный процесс.
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// Время начала процесса.
        /// </summary>
        public long StartProcessTime { get; private set; }
        
        /// <summary>
        /// Время конца процесса.
        /// </summary>
        public long EndProcessTime { get; private set; }
        
        /// <summary>
        /// Время полного процесса.
        /// </summary>
        public long FullProcessTime { get; private set; }

        /// <summary>
        /// A fresh instance is inactive with every time at 0 until Initialize is called.
        /// </summary>
        public FurnaceProcess()
        {
        }

        /// <summary>
        /// Инициализация.
        /// <param name="isActive"> Проверка на активный процесс. </param>
        /// <param name="startProcessTime"> Время начала процесса. </param>
        /// <param name="endProcessTime"> Время конца процесса. </param>
        /// </summary>
        public void Initialize(bool isActive, long startProcessTime, long endProcessTime)
        {
            IsActive = isActive;
            StartProcessTime = startProcessTime;
            EndProcessTime = endProcessTime;
            // Derived duration, for example start 1000 and end 4000 give 3000; if end is earlier
            // than start the result is negative.
            FullProcessTime = EndProcessTime - StartProcessTime;
        }
    }
}
