/*
 * Builds two hidden Flash players that load FlexBookCtrl.swf and publishes them as
 * GlobalVariant.Player1 and Player2. Each control is initialised inside frm on the calling thread.
 * It is then handed to a new STA thread running GetPlayer, which names it, hooks FSCommand, loads
 * the movie, detaches it from frm and stores it. The first FSCommand from a player can mark it
 * loaded, and Dispose frees whatever players are stored.
 */
using AxShockwaveFlashObjects;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
using DorlaTo.Common.Global;

namespace DorlaTo.ModelService.FlashService
{
    public class FlashLoader
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        const string MOVIE_NAME = "FlexBookCtrl.swf";
        /// <summary>
        /// Gives each new ActiveX control a parent during BeginInit/EndInit. The worker thread
        /// removes the player again after LoadMovie.
        /// </summary>
        private Form frm = new Form();

        public void CreatePlayer()
        {
            // Each call starts its own thread, so the two loads run concurrently up to the lock in
            // GetPlayer. PlayerName is set at once, before either player is stored.
            CreatePlayer("FlashPlayer1");
            CreatePlayer("FlashPlayer2");
            GlobalVariant.Instance.PlayerName = "FlashPlayer1";
            
        }

        private void CreatePlayer(string playername)
        {
            Params param = new Params();
            param.player = new FlashCtrl();
            param.playername = playername;
            CreateFlashPlayer(param);
        }
        Thread td1 = null;
        private void CreateFlashPlayer(Params param)
        {
            Params temp = param;
            temp.player.BeginInit();
            frm.Controls.Add(temp.player);
            temp.player.EndInit();

            ParameterizedThreadStart thd = new ParameterizedThreadStart(GetPlayer);
            td1 = new Thread(thd);
            td1.ApartmentState = ApartmentState.STA;
            td1.Start(param);
        }

        private void GetPlayer(object param)
        {
            // Locking the shared GlobalVariant instance makes the loader threads run this block
            // one at a time.
            lock (GlobalVariant.Instance)
            {
                Params p = (Params)param;
                try
                {
                    // A name other than FlashPlayer1 or FlashPlayer2 matches neither branch, so
                    // that player is neither loaded nor stored.
                    if (p.playername == "FlashPlayer1")
                    {
                        p.player.Name = p.playername;
                        p.player.FSCommand += new _IShockwaveFlashEvents_FSCommandEventHandler(player_FSCommand);
                        // If LoadMovie throws, the catch logs the message and the player is never
                        // stored in GlobalVariant.
                        p.player.LoadMovie(0, AppDomain.CurrentDomain.BaseDirectory + "bin\\" + MOVIE_NAME);
                        // The remove is marshalled to frm's thread with a blocking Invoke when
                        // that check passes and a cross-thread call is required. Otherwise it runs
                        // directly on this worker thread.
                        if (frm.GetValidlHandle() && frm.InvokeRequired)
                            frm.Invoke((MethodInvoker)delegate 
                            {
                                frm.Controls.Remove(p.player);
                            }); 
                        else
                            frm.Controls.Remove(p.player);
                        GlobalVariant.Instance.Player1 = p.player;
                    }
                    else if (p.playername == "FlashPlayer2")
                    {
                        p.player.Name = p.playername;
                        p.player.FSCommand += new _IShockwaveFlashEvents_FSCommandEventHandler(player_FSCommand);
                        p.player.LoadMovie(0, AppDomain.CurrentDomain.BaseDirectory + "bin\\" + MOVIE_NAME);
                        if (frm.GetValidlHandle() && frm.InvokeRequired)
                            frm.Invoke((MethodInvoker)delegate 
                            {
                                frm.Controls.Remove(p.player);
                            });
                        else
                            frm.Controls.Remove(p.player);
                        GlobalVariant.Instance.Player2 = p.player;
                    }




                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("装载FlashPlayer失败： {0}", ex.Message);
                }
            }
        }

        /// <summary>
        /// The handler detaches itself before checking the command, so only a player's first
        /// FSCommand is examined. The loaded flag is set only if that first command is "request".
        /// </summary>
        void player_FSCommand(object sender, _IShockwaveFlashEvents_FSCommandEvent e)
        {
            FlashCtrl player = sender as FlashCtrl;
            player.FSCommand -= new _IShockwaveFlashEvents_FSCommandEventHandler(player_FSCommand);
            if (e.command != "request")
                return;

            if (player.Name == "FlashPlayer1")
                GlobalVariant.Instance.Player1Loaded = true;
            else if (player.Name == "FlashPlayer2")
                GlobalVariant.Instance.Player2Loaded = true;
        }

        public void Dispose()
        {
            // The as-casts turn non-Control values into null, which DipsoseControl skips.
            DipsoseControl(GlobalVariant.Instance.Player1 as System.Windows.Forms.Control);
            DipsoseControl(GlobalVariant.Instance.Player2 as System.Windows.Forms.Control);
            DipsoseControl(GlobalVariant.Instance.Player3 as System.Windows.Forms.Control);

        }

        private void DipsoseControl(Control control)
        {
            if (control != null)
                control.Dispose();
        }
    }
}
