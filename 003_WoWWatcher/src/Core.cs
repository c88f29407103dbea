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
        Process[] arproc =null;
        Process wowproc= new Process();
        Timer wowtimer = new Timer();
        bool wowopened= false;
        bool wowclosed= false;
		private frmGui tform;
		
		public override string Name
		{
			get { 
			return "WoW watcher";
			}
			
		}
		
		public override void MakeAction(wow_backitupSDK.PluginContent plugcontent,frmGui tForm)
		{
			tform = tForm; 
	        // Interval is in milliseconds: 1000 gives one scan per second.
	        wowtimer.Interval = 1000;
	        wowtimer.Tick += new EventHandler(wowtimer_tick);
	        wowtimer.Start();
		}

     public override string GetPluginVersion()
     {
                string version =null;
                version =  GetType().Assembly.GetName().Version.ToString();
                return version;
     }
     
     
	public override void Dispose()
	{
	}
        void exitedevent(object send, EventArgs ev)
        {
        	// Runs on the process's event thread; Stop is idempotent, so repeated calls have no
        	// further effect.
        	wowtimer.Stop();
        	wowtimer.Stop();
        }
       
        void wowtimer_tick(object send,EventArgs ev){
            try
            {
            // Every process is re-listed each second, and any exception, such as a process exiting
            // mid-scan, is swallowed so the timer keeps running.
            arproc = Process.GetProcesses();
        if (arproc != null){
            foreach (Process pd in arproc){
                        // ProcessName has no ".exe" extension, so only the "Wow" test can match;
                        // the match is a case-sensitive substring, so names merely containing
                        // "Wow" also count.
                        if (pd.ProcessName.Contains(wowappname)
                            || pd.ProcessName.Contains(wowfilename)
                            || pd.ProcessName.Contains("World of Warcraft")) {
                                tform.statusInfo.Text= "World of Warcraft is open";
                    pd.EnableRaisingEvents= true;
                    // A new Exited handler is attached on every tick while the game runs, so one
                    // exit can raise it many times.
                    pd.Exited += new EventHandler(exitedevent);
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
                    if (pd.ProcessName.Contains(wowappname)
                        || pd.ProcessName.Contains(wowfilename)
                        || pd.ProcessName.Contains("World of Warcraft"))
                    {
                        tform.statusInfo.Text = "World of Warcraft is open";
                        pd.EnableRaisingEvents = true;
                        // Only the first matching process is killed before the base backup runs.
                        pd.Kill();
                        break;
                    }
                }
            }
        	base.btnBackup_Click(send,ev);
        }
   
    }
}
