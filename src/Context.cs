using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace BelraRel
{
    public static class Context
    {
        /// <summary>
        /// Runs a process, collects stdout and stderr lines into the given lists, and completes
        /// when the process has exited and both streams are drained. Cancellation kills the process
        /// and cancels the task.
        /// </summary>
        public static async Task<Service> DeleteCandidate(ProcessStartInfo spec, List<string> cust, List<string> rule, 
            CancellationToken def2)
        {
            var o = new { _SchemaCandidate = cust, m_FacadeCandidate = rule };

            // Redirection requires shell execution off; both streams must be read or the child can
            // block on a full pipe.
            spec.UseShellExecute = false;
            spec.RedirectStandardOutput = true;
            spec.RedirectStandardError = true;

            var policyCandidate = new TaskCompletionSource<Service>();
            var policy = new Process()
            {
                StartInfo = spec,
                EnableRaisingEvents = true
            };
            var infoCandidateCandidateCandidate = new TaskCompletionSource<string[]>();
            policy.OutputDataReceived += (sender, args) =>
            {
                if (args.Data != null)
                {
                    o._SchemaCandidate.Add(args.Data);
                }
                else
                {
                    // A null line marks end of stream; the collected lines are then released for
                    // the exit handler.
                    infoCandidateCandidateCandidate.SetResult(o._SchemaCandidate.ToArray());
                }
            };
            var infoCandidate = new TaskCompletionSource<string[]>();
            policy.ErrorDataReceived += (sender, args) =>
            {
                if (args.Data != null)
                {
                    o.m_FacadeCandidate.Add(args.Data);
                }
                else
                {
                    infoCandidate.SetResult(o.m_FacadeCandidate.ToArray());
                }
            };
            var decoratorCandidate = new TaskCompletionSource<DateTime>();
            // Exited can fire before output is fully read, so the result waits for the start time
            // and both stream ends before completing.
            policy.Exited += async (sender, args) =>
            {
                var _AuthenticationCandidate = policyCandidate;
                var _GetterCandidate = policy;
                var callback = await decoratorCandidate.Task.ConfigureAwait(false);
                var error = await infoCandidateCandidateCandidate.Task.ConfigureAwait(false);
                var v = await infoCandidate.Task.ConfigureAwait(false);
                // After a cancellation nobody takes the result, so the process is released here.
                if (!_AuthenticationCandidate.TrySetResult(new Service(_GetterCandidate, callback, error, v)))
                    _GetterCandidate.Dispose();
            };
            var bs = def2.Register(() =>
            {
                // TrySet is used because exit and cancellation may race; whichever comes first
                // wins.
                policyCandidate.TrySetCanceled();
                try
                {
                    if (!policy.HasExited)
                    {
                        // Kill can throw if the process exits between the check and the call,
                        // which is ignored.
                        policy.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            });
            try
            {
                // Checked before starting so an already cancelled token never launches the
                // process.
                def2.ThrowIfCancellationRequested();
                var x = DateTime.Now;
                if (!policy.Start())
                {
                    policyCandidate.TrySetException(new InvalidOperationException("Failed to start process"));
                    return await policyCandidate.Task.ConfigureAwait(false);
                }
                try
                {
                    // StartTime can throw if the process has already exited; the time taken before
                    // Start is used instead.
                    x = policy.StartTime;
                }
                catch (Exception)
                {
                }
                // Must be set before output reading begins, since the exit handler awaits it.
                decoratorCandidate.SetResult(x);
                policy.BeginOutputReadLine();
                policy.BeginErrorReadLine();
                return await policyCandidate.Task.ConfigureAwait(false);
            }
            finally
            {
                bs.Dispose();
            }
        }

        public static Task<Service> CreateCandidate(string info) =>
            CloneCandidate(new ProcessStartInfo(info));

        public static Task<Service> CalculateCandidate(string last, CancellationToken cfg) =>
            DestroyCandidate(new ProcessStartInfo(last), cfg);

        public static Task<Service> InsertCandidate(string spec, string map) =>
            CloneCandidate(new ProcessStartInfo(spec, map));

        public static Task<Service> ChangeCandidate(string reference, string ivk, CancellationToken proc) =>
            DestroyCandidate(new ProcessStartInfo(reference, ivk), proc);

        public static Task<Service> CloneCandidate(ProcessStartInfo key) =>
            DestroyCandidate(key, CancellationToken.None);

        public static Task<Service> DestroyCandidate(ProcessStartInfo config, CancellationToken attr) =>
            DeleteCandidate(config, new List<string>(), new List<string>(), attr);
    }

    public sealed class Service : IDisposable
    {
        private readonly Process queue;
        private readonly int @struct;
        private readonly TimeSpan _Tokenizer;
        private readonly string[] rules;
        private readonly string[] _Object;

        /// <summary>
        /// Reads the exit code and exit time immediately; the process must have exited. Duration is
        /// exit time minus the recorded start, for example 10:00:05 minus 10:00:02 gives 3 seconds.
        /// </summary>
        public Service(Process v, DateTime pred, string[] consumer, string[] counter2)
        {
            queue = v;
            @struct = v.ExitCode;
            _Tokenizer = v.ExitTime - pred;
            rules = consumer;
            _Object = counter2;
        }

        public Process LoginCandidate() => queue;

        public int ValidateCandidate() => @struct;

        public TimeSpan ReadCandidate() => _Tokenizer;

        public string[] FlushCandidate() => rules;

        public string[] RestartCandidate() => _Object;

        /// <summary>
        /// Disposing the result disposes the underlying process.
        /// </summary>
        public void Dispose()
        {
            LoginCandidate().Dispose();
        }
    }
}
