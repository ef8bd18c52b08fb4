/*
 * Holds the state a scripting session works on: its attached type and instance models, variables,
 * execution context and the messages of the latest run. It drives a script through parsing, static
 * analysis and optimization and, unless only a check is requested, execution. All six public Check
 * and Run methods create a Parser and share RunScriptImpl, which returns false at the first stage
 * that reports a problem and leaves the reasons in Messages. Lifecycle events fire directly, while
 * model-changed notifications are queued by RaiseModelChanged and delivered only when
 * RaisePendingEvents is called.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Eldevia.Selsaria.Scripting
{
    public class ScriptingSession
    {
        /// <summary>
        /// Models reported as changed but not yet announced; RaiseModelChanged keeps each model at
        /// most once, and RaisePendingEvents empties the list.
        /// </summary>
        private List<Model> m_mosPendingModelChanged;

        /// <summary>
        /// Internal, so sessions come from ScriptingEngine.CreateSession; every collection starts
        /// empty.
        /// </summary>
        internal ScriptingSession()
        {
            m_mosPendingModelChanged = new List<Model>();
            this.ExecutionContext = new ExecutionContext();
            this.Messages = new MessageCollection();
            this.TypeModels = new TypeModelCollection();
            this.InstanceModels = new InstanceModelCollection();
            this.Variables = new VariableCollection();
        }

        public event EventHandler Compiling;
        public event EventHandler Executing;
        public event EventHandler Finished;
        public event ModelEventHandler ModelAttached;
        public event ModelEventHandler ModelDetached;
        public event ModelEventHandler ModelChanged;
        public event ModelEventHandler ModelSaved;
        public event OutputEventHandler OutputWrite;

        public ExecutionContext ExecutionContext { get; }

        public MessageCollection Messages { get; }

        /// <summary>
        /// A new ModelCollection is built on each read; Union lists type models first, then
        /// instance models, and drops duplicates.
        /// </summary>
        public ModelCollection Models
        {
            get
            {
                ModelCollection mocsTs = new ModelCollection(
                    this.TypeModels.Cast<Model>().Union(this.InstanceModels.Cast<Model>()));
                return mocsTs;
            }
        }

        public TypeModelCollection TypeModels { get; }

        public InstanceModelCollection InstanceModels { get; }

        public VariableCollection Variables { get; }

        /// <summary>
        /// Only TypeModel and InstanceModel are recognized; null or any other Model type throws
        /// ArgumentOutOfRangeException, here and in AttachModel and DetachModel.
        /// </summary>
        public bool IsModelAttached(Model mo)
        {
            if (mo is TypeModel)
                return this.TypeModels.Contains((TypeModel)mo);
            else if (mo is InstanceModel)
                return this.InstanceModels.Contains((InstanceModel)mo);
            else
                throw new ArgumentOutOfRangeException("mo");
        }

        public void AttachModel(Model mo)
        {
            if (mo is TypeModel)
                this.TypeModels.Add((TypeModel)mo);
            else if (mo is InstanceModel)
                this.InstanceModels.Add((InstanceModel)mo);
            else
                throw new ArgumentOutOfRangeException("mo");

            // Raised only after the model was added; an unrecognized type throws before any event.
            RaiseModelAttached(mo);
        }

        public void DetachModel(Model mo)
        {
            if (mo is TypeModel)
            {
                TypeModel tmo = ((TypeModel)mo);
                this.TypeModels.Remove(tmo);
                // If the detached model is the one the execution context currently targets, that
                // reference is cleared as well.
                if (this.ExecutionContext.TypeModel == tmo)
                    this.ExecutionContext.SetTypeModelToNull();
            }
            else if (mo is InstanceModel)
            {
                InstanceModel imo = ((InstanceModel)mo);
                this.InstanceModels.Remove(imo);
                if (this.ExecutionContext.InstanceModel == imo)
                    this.ExecutionContext.SetInstanceModelToNull();
            }
            else
                throw new ArgumentOutOfRangeException("mo");

            // Every variable holding the detached model itself, or a part whose OwnerModelAbstract
            // is that model, is reset to SpecialValue.Unknown before ModelDetached is raised.
            foreach (Variable va in this.Variables.Where(va => va.Value as Model == mo
                || (va.Value as ModelPart)?.OwnerModelAbstract == mo))
                va.Value = SpecialValue.Unknown;

            RaiseModelDetached(mo);
        }

        /// <summary>
        /// The Check methods pass bCheckOnly true, so the script is parsed, analyzed and optimized
        /// but not executed; if creating the parser throws, the exception reaches the caller before
        /// Messages is cleared or any event fires.
        /// </summary>
        public bool CheckScriptFromFile(string strFilenameInput)
        {
            Parser parTs = Parser.FromFile(strFilenameInput);
            return RunScriptImpl(parTs, true);
        }

        public bool CheckScriptFromStream(Stream srInput)
        {
            Parser parTs = Parser.FromStream(srInput);
            return RunScriptImpl(parTs, true);
        }

        public bool CheckScriptFromText(string strText)
        {
            Parser parTs = Parser.FromText(strText);
            return RunScriptImpl(parTs, true);
        }

        public bool RunScriptFromFile(string strFilenameInput)
        {
            Parser parTs = Parser.FromFile(strFilenameInput);
            return RunScriptImpl(parTs, false);
        }

        public bool RunScriptFromStream(Stream srInput)
        {
            Parser parTs = Parser.FromStream(srInput);
            return RunScriptImpl(parTs, false);
        }

        public bool RunScriptFromText(string strText)
        {
            Parser parTs = Parser.FromText(strText);
            return RunScriptImpl(parTs, false);
        }

        public string FormatValue(DataTypeInfo datyi, object oValue)
        {
            // Formatting is done entirely by Executer.FormatForWrite; this method only exposes it
            // on the session.
            string strTs = Executer.FormatForWrite(datyi, oValue);
            return strTs;
        }

        private void RaiseCompiling()
        {
            Compiling?.Invoke(this, new EventArgs());
        }

        private void RaiseExecuting()
        {
            Executing?.Invoke(this, new EventArgs());
        }

        private void RaiseFinished()
        {
            Finished?.Invoke(this, new EventArgs());
        }

        private void RaiseModelAttached(Model moTarget)
        {
            ModelAttached?.Invoke(this, new ModelEventArgs(moTarget));
        }

        private void RaiseModelDetached(Model moTarget)
        {
            ModelDetached?.Invoke(this, new ModelEventArgs(moTarget));
        }

        /// <summary>
        /// Despite its name this only queues the model; repeats are ignored, so a model reported
        /// three times before the next flush yields one ModelChanged event.
        /// </summary>
        internal void RaiseModelChanged(Model moTarget)
        {
            if (!m_mosPendingModelChanged.Contains(moTarget))
                m_mosPendingModelChanged.Add(moTarget);
        }

        internal void RaiseModelSaved(Model moTarget)
        {
            ModelSaved?.Invoke(this, new ModelEventArgs(moTarget));
        }

        internal void RaiseOutputWrite(string strText)
        {
            OutputWrite?.Invoke(this, new OutputEventArgs(strText));
        }

        /// <summary>
        /// Fires ModelChanged once per queued model in the order first reported, then clears the
        /// queue even when nobody is subscribed, so changes queued with no handler are discarded.
        /// </summary>
        internal void RaisePendingEvents()
        {
            if (ModelChanged != null)
            {
                foreach (Model mo in m_mosPendingModelChanged)
                    ModelChanged(this, new ModelEventArgs(mo));
            }
            m_mosPendingModelChanged.Clear();
        }

        /// <summary>
        /// Messages is cleared first so it holds only this run's reasons; LastResult starts true
        /// and is set false before each failure return, and Finished is raised before every return.
        /// </summary>
        private bool RunScriptImpl(Parser par, bool bCheckOnly)
        {
            // Initialization
            this.Messages.Clear();

            // Where errors are detected
            bool bResult = true;

            // Parse
            RaiseCompiling();
            this.ExecutionContext.LastResult = true;

            Ast.Program prog = null;
            bResult = true;
            try
            {
                prog = par.Parse();
            }
            catch (InputStreamException exInput)
            {
                this.Messages.Add(new Message(exInput.Range, "Input stream error: " + exInput.Message));
                bResult = false;
            }
            catch (SyntaxErrorException exSyntax)
            {
                this.Messages.Add(new Message(exSyntax.Range, "Syntax error: " + exSyntax.Message));
                bResult = false;
            }
            catch (Exception ex)
            {
                // Any other parser exception is still turned into a message, with
                // StreamRange.Empty as its range, instead of propagating.
                this.Messages.Add(new Message(StreamRange.Empty, ex.Message));
                bResult = false;
            }

            // The parser is disposed on both the failure path and the successful path.
            if (!bResult)
            {
                par.Dispose();
                RaiseFinished();
                this.ExecutionContext.LastResult = false;
                return false;
            }
            par.Dispose();

            // Messages from both Analyze and Optimize are appended; because Messages was cleared
            // at the start, any message at all here stops the run before execution.
            StaticAnalyzer staTs = new StaticAnalyzer(this, prog);
            staTs.Analyze();
            this.Messages.Add(staTs.Messages);

            staTs.Optimize();
            this.Messages.Add(staTs.Messages);

            if (this.Messages.Count > 0)
            {
                RaiseFinished();
                this.ExecutionContext.LastResult = false;
                return false;
            }

            // Execute
            if (!bCheckOnly)
            {
                // In check mode this block is skipped and the method returns true with LastResult
                // still true.
                RaiseExecuting();
                Executer exeTs = new Executer(this, prog);
                bResult = true;
                try
                {
                    // Execution failures are caught like parse failures: an ExecutionException
                    // keeps its range, anything else is recorded with StreamRange.Empty.
                    exeTs.Execute();
                }
                catch (ExecutionException exExec)
                {
                    this.Messages.Add(new Message(exExec.Range, exExec.Message));
                    bResult = false;
                }
                catch (Exception ex)
                {
                    this.Messages.Add(new Message(StreamRange.Empty, ex.Message));
                    bResult = false;
                }

                if (!bResult)
                {
                    RaiseFinished();
                    this.ExecutionContext.LastResult = false;
                    return false;
                }
            }

            // LastResult needs no assignment here because it was set true at the start and only
            // failure paths change it.
            RaiseFinished();
            return true;
        }
    }
}
