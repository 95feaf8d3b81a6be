// Stand-in for the phone's launchers and choosers (Microsoft.Phone.Tasks): Show() prints the task
// and the values the code set; a chooser then reads the user's choice from the next input line
// (an empty line cancels) and raises Completed with it.
using System;
using Microsoft.Phone.Wallet;
using System.Windows;

namespace Microsoft.Phone.Tasks
{
    public enum TaskResult { None, OK, Cancel }

    public class TaskEventArgs : EventArgs
    {
        public TaskEventArgs() { }
        public TaskEventArgs(TaskResult taskResult) { TaskResult = taskResult; }
        public TaskResult TaskResult { get; set; }
        public Exception Error { get; internal set; }
    }

    public abstract class ChooserBase<TTaskEventArgs> where TTaskEventArgs : TaskEventArgs, new()
    {
        public event EventHandler<TTaskEventArgs> Completed;

        internal virtual string Pregunta => "(ok/cancel)";

        /// <summary>Fills the result of a choice that was not cancelled.</summary>
        internal virtual void Elegir(TTaskEventArgs resultado, string respuesta) { }

        public void Show()
        {
            Consola.Escribir(Consola.Describir(this));
            string respuesta = Consola.Leer(Pregunta);
            var resultado = new TTaskEventArgs { TaskResult = respuesta == "" || respuesta == "cancel" ? TaskResult.Cancel : TaskResult.OK };
            if (resultado.TaskResult == TaskResult.OK) Elegir(resultado, respuesta);
            Completed?.Invoke(this, resultado);
        }
    }

    public class AddWalletItemResult : TaskEventArgs { }

    public class AddWalletItemTask : ChooserBase<AddWalletItemResult>
    {
        public WalletItem Item { get; set; }

        internal override void Elegir(AddWalletItemResult resultado, string respuesta) => Item.SaveAsync();
    }
}
