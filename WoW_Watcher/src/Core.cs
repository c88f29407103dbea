/*
 * Polls the running process list once a second and shows on the host form when a game process is
 * found. MakeAction keeps the form and starts a timer. Each tick scans the processes, sets the
 * status text and, on the first match, hooks that process's Exited event, which stops the timer. A
 * separate handler kills the first matching process, waits for it to end, then calls the base
 * backup handler.
 */
namespace WoW_Watcher
{
using System;
using wow_backitupSDK;
using wow_backtiup;
using System.Diagnostics;

using System.Windows.Forms;

public class Core:wow_backitupSDK.GeneralPluginSDK
    {
        const string wowfilename="Wow.exe";
        const string wowappname="Wow";
        /// <summary>
        /// Shared by the tick and backup handlers; each scan replaces it with a fresh snapshot.
        /// </summary>
        Process[] arproc =null;
        Process wowproc= new Process();
        Timer wowtimer = new Timer();
        /// <summary>
        /// Once true, later ticks only refresh the status text and attach no further handlers.
        /// </summary>
        bool wowopened= false;
        bool wowclosed= false;
		private frmGui tform;
		
		public override string Name
		{
			get { 
			return "WoW watcher";
			}
			
		}
		
		/// <summary>
		/// The form is stored before the timer starts, so every tick finds it set; the Windows
		/// Forms timer raises Tick on the UI thread, which lets the handler write to the form
		/// directly.
		/// </summary>
		public override void MakeAction(wow_backitupSDK.PluginContent plugcontent,frmGui tForm)
		{
			tform = tForm; 
	        wowtimer.Interval = 1000;
	        wowtimer.Tick += new EventHandler(wowtimer_tick);
	        wowtimer.Start();
		}

     public override string GetPluginVersion()
     {
                return GetType().Assembly.GetName().Version.ToString();
     }
     
     
	/// <summary>
	/// Disposing the timer also stops any further ticks.
	/// </summary>
	public override void Dispose()
	{
		wowtimer.Dispose();
	}
        void exitedevent(object send, EventArgs ev)
        {
        	// Runs on the form's thread (SynchronizingObject).
        	wowtimer.Stop();
        }
       
        void wowtimer_tick(object send,EventArgs ev){
            // Reading ProcessName throws if a process has exited since the snapshot; the empty
            // catch ends that tick quietly.
            try
            {
            arproc = Process.GetProcesses();
        if (arproc != null){
            foreach (Process pd in arproc){
                        // ProcessName has no ".exe" extension, so the "Wow.exe" test never
                        // matches; the name must match exactly, case-sensitive.
                        if (pd.ProcessName == wowappname
                            || pd.ProcessName == wowfilename
                            || pd.ProcessName == "World of Warcraft") {
                                tform.statusInfo.Text= "World of Warcraft is open";
                    // The Exited handler is attached once, to the first game process found, and
                    // raised on the form's thread.
                    if (!wowopened) {
                    wowopened = true;
                    pd.SynchronizingObject = tform;
                    // Exited is raised only when this is true.
                    pd.EnableRaisingEvents= true;
                    pd.Exited += new EventHandler(exitedevent);
                    }
                                break;
                }
            }
            }
                }
            catch(Exception)
            {}
        }
        
        void btnbackup_click2(object send, EventArgs ev)
        {
            arproc = Process.GetProcesses();
            if (arproc != null)
            {
                foreach (Process pd in arproc)
                {
                    if (pd.ProcessName == wowappname
                        || pd.ProcessName == wowfilename
                        || pd.ProcessName == "World of Warcraft")
                    {
                        tform.statusInfo.Text = "World of Warcraft is open";
                        pd.EnableRaisingEvents = true;
                        // Only the first matching process is killed, and the base backup runs
                        // once it has exited.
                        pd.Kill();
                        pd.WaitForExit();
                        break;
                    }
                }
            }
        	// Runs whether or not a game process was found.
        	base.btnBackup_Click(send,ev);
        }
   
    }
}
