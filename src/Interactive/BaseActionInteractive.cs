/*
 * A one-shot countdown: Init arms it with a duration, each ManualUpdate subtracts frame time, and
 * IsFinished becomes true once the remaining time reaches zero or below.
 */
namespace Assets.Scripts.Models.Interactive
{
    public class BaseActionInteractive
    {
        protected float ActionTime;
        protected bool IsInitialized = false;

        public bool IsFinished { get; protected set; }

        public void Init(float actionTime)
        {
            this.ActionTime = actionTime;
            this.IsFinished = false;
            this.IsInitialized = true;
        }

        /// <summary>
        /// Does nothing before Init or after finishing. Example: Init(1) then three calls with 0.4
        /// leave 0.6, 0.2 and -0.2, finishing on the third.
        /// </summary>
        public virtual void ManualUpdate(float deltaTime)
        {
            if (this.IsFinished || !this.IsInitialized)
            {
                return;
            }

            this.ActionTime -= deltaTime;
            if (this.ActionTime <= 0)
            {
                this.IsFinished = true;
            }
        }
    }
}
