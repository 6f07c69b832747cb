/*
 * Starts an external process without a shell and collects its standard output and error line by
 * line. The returned task completes only after the process has exited and both streams have
 * closed. Three task sources (start time, output, error) are awaited by the Exited handler before
 * it builds a Service, so trailing output is not lost. A cancellation token kills the running
 * process and cancels the task. Service keeps the exit code, run time, captured lines and the
 * process, which it disposes.
 */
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
        /// The caller's lists are filled from event-handler threads as lines arrive, and snapshots
        /// of them become the Service arrays.
        /// </summary>
        public static async Task<Service> RunAsync(ProcessStartInfo startInfo, List<string> standardOutput, List<string> standardError, 
            CancellationToken cancellationToken)
        {
            // Redirection needs UseShellExecute set to false, and without both redirects
            // BeginOutputReadLine and BeginErrorReadLine would throw.
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;

            var completion = new TaskCompletionSource<Service>();
            var process = new Process()
            {
                StartInfo = startInfo,
                EnableRaisingEvents = true
            };
            var outputCompletion = new TaskCompletionSource<string[]>();
            process.OutputDataReceived += (sender, args) =>
            {
                // A null line marks the end of the stream, so the list is copied into an array
                // only at that point.
                if (args.Data != null)
                {
                    standardOutput.Add(args.Data);
                }
                else
                {
                    outputCompletion.SetResult(standardOutput.ToArray());
                }
            };
            var errorCompletion = new TaskCompletionSource<string[]>();
            process.ErrorDataReceived += (sender, args) =>
            {
                if (args.Data != null)
                {
                    standardError.Add(args.Data);
                }
                else
                {
                    errorCompletion.SetResult(standardError.ToArray());
                }
            };
            var startTimeCompletion = new TaskCompletionSource<DateTime>();
            // Exited can fire before reading even begins, so the handler awaits the start time and
            // both streams before the Service is built.
            process.Exited += async (sender, args) =>
            {
                var startTime = await startTimeCompletion.Task.ConfigureAwait(false);
                var output = await outputCompletion.Task.ConfigureAwait(false);
                var errors = await errorCompletion.Task.ConfigureAwait(false);
                // After a cancellation nobody takes the result, so the process is released here.
                if (!completion.TrySetResult(new Service(process, startTime, output, errors)))
                    process.Dispose();
            };
            // If the token is already canceled, this callback runs at once, before Start.
            // HasExited then throws InvalidOperationException for the unstarted process, that
            // exception is swallowed, and the check below throws OperationCanceledException.
            var registration = cancellationToken.Register(() =>
            {
                completion.TrySetCanceled();
                try
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
            });
            try
            {
                cancellationToken.ThrowIfCancellationRequested();
                var startTime = DateTime.Now;
                if (!process.Start())
                {
                    completion.TrySetException(new InvalidOperationException("Failed to start process"));
                    return await completion.Task.ConfigureAwait(false);
                }
                try
                {
                    // Process.StartTime can throw, and in that case the DateTime.Now reading taken
                    // just before Start is kept, so run time is still measured.
                    startTime = process.StartTime;
                }
                catch (Exception)
                {
                }
                // This must be set before reading starts, because the Exited handler awaits it.
                startTimeCompletion.SetResult(startTime);
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
                return await completion.Task.ConfigureAwait(false);
            }
            finally
            {
                // Unregistering means a later cancellation no longer kills the process or touches
                // the finished task.
                registration.Dispose();
            }
        }

        public static Task<Service> RunAsync(string fileName) =>
            RunAsync(new ProcessStartInfo(fileName));

        public static Task<Service> RunAsync(string fileName, CancellationToken cancellationToken) =>
            RunAsync(new ProcessStartInfo(fileName), cancellationToken);

        public static Task<Service> RunAsync(string fileName, string arguments) =>
            RunAsync(new ProcessStartInfo(fileName, arguments));

        public static Task<Service> RunAsync(string fileName, string arguments, CancellationToken cancellationToken) =>
            RunAsync(new ProcessStartInfo(fileName, arguments), cancellationToken);

        public static Task<Service> RunAsync(ProcessStartInfo startInfo) =>
            RunAsync(startInfo, CancellationToken.None);

        /// <summary>
        /// These overloads pass fresh lists, so their callers see output only through the Service.
        /// </summary>
        public static Task<Service> RunAsync(ProcessStartInfo startInfo, CancellationToken cancellationToken) =>
            RunAsync(startInfo, new List<string>(), new List<string>(), cancellationToken);
    }

    public sealed class Service : IDisposable
    {
        private readonly Process process;
        private readonly int exitCode;
        private readonly TimeSpan runTime;
        private readonly string[] standardOutput;
        private readonly string[] standardError;

        /// <summary>
        /// ExitCode and ExitTime are read immediately, so the process must already have exited. For
        /// example, a start at 10:00:00 and an exit at 10:00:03.5 give a run time of 3.5 seconds.
        /// </summary>
        public Service(Process process, DateTime startTime, string[] standardOutput, string[] standardError)
        {
            this.process = process;
            exitCode = process.ExitCode;
            runTime = process.ExitTime - startTime;
            this.standardOutput = standardOutput;
            this.standardError = standardError;
        }

        public Process GetProcess() => process;

        public int GetExitCode() => exitCode;

        public TimeSpan GetRunTime() => runTime;

        public string[] GetStandardOutput() => standardOutput;

        public string[] GetStandardError() => standardError;

        /// <summary>
        /// Service owns the process once RunAsync hands it over, so disposing the Service releases
        /// the process.
        /// </summary>
        public void Dispose()
        {
            GetProcess().Dispose();
        }
    }
}
