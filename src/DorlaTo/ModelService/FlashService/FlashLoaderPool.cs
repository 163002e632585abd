/*
 * Keeps one process-wide pool of hidden Flash players, each loading FlexBookCtrl.swf on its own
 * STA thread, and hands one out per UseFlashPlayer call. The handed-out player is paired with the
 * caller's object in _Cache, and the list grows when every player is taken. When a player is
 * disposed, its Disposed handler drops it from both collections. Unless the pool has been
 * disposed, the handler also creates a replacement.
 */
using AxShockwaveFlashObjects;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DorlaTo.Common.Extension;
namespace DorlaTo.ModelService.FlashService
{
    public class FlashLoaderPool
    {
        private static log4net.ILog _logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private List<FlashCtrl> _LoaderList;
        /// <summary>
        /// Maps each handed-out player to the object passed to UseFlashPlayer. Its Count doubles as
        /// the index of the next free player.
        /// </summary>
        private Dictionary<FlashCtrl, object> _Cache;
        const string MOVIE_NAME = "FlexBookCtrl.swf";
        private static FlashLoaderPool m_instance;
        private int _maxLoader = 2;
        private Form frm = new Form();
        private static object _obj = new object();
        internal FlashLoaderPool()//初始化
        {
            _LoaderList = new List<FlashCtrl>();
            _Cache = new Dictionary<FlashCtrl, object>();
        }

        public static FlashLoaderPool GetInstance()
        {
            lock (_obj)
            {
                // After Dispose clears m_instance, the next call builds a fresh pool.
                if (m_instance == null)
                    m_instance = new FlashLoaderPool();
            }
            return m_instance;
        }

        public void CreateMuliteFlashPlayer()
        {
            for (int i = 0; i < _maxLoader; i++)
            {
                CreateFlashPlayer();
            }
        }
        /// <summary>
        /// 使用flashPlayer
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public FlashCtrl UseFlashPlayer<T>(T t)
        {
            lock (_obj)
            {
                int count = _Cache.Count;
                // Players are handed out in list order, using the count already handed out as the
                // index. When every player is already in use, a further one is created first.
                if (count >= _LoaderList.Count)
                    CreateFlashPlayer();
                FlashCtrl player = _LoaderList[count];
                // Example: with two players both handed out, count is 2, so a third is created and
                // appended and _LoaderList[2] is returned. Add throws if the player is already a
                // key.
                _Cache.Add(_LoaderList[count], t);
                return player;
            }
        }

        public void Dispose()
        {
            // frm is cleared first so that Disposed handlers fired later do not create
            // replacements. Players are only removed from the collections here, not disposed.
            frm = null;
            lock (_obj)
            {
                if (m_instance == this)
                    m_instance = null;
            }
            _LoaderList.Clear();
            _Cache.Clear();
        }

        private void CreateFlashPlayer()
        {
            Params param = new Params();
            param.player = new FlashCtrl(); 
            param.player.BeginInit();
            frm.Controls.Add(param.player); 
            param.player.EndInit();
            param.player.Disposed += (o, e) =>
            {
                lock (_LoaderList)
                {
                    FlashCtrl playerInstance = (FlashCtrl)o;
                    _LoaderList.Remove(playerInstance);
                    _Cache.Remove(playerInstance);
                } 
                if (frm != null)
                    CreateFlashPlayer();
            };
            
            // Runs on the STA thread. It logs any load failure, then detaches the player from frm
            // with a non-blocking BeginInvoke when cross-thread, whether or not the load
            // succeeded.
            ParameterizedThreadStart thd = new ParameterizedThreadStart((object a) =>
            {
                Params p = (Params)a;
                p.player.Name = p.playername;
                try
                {
                    p.player.LoadMovie(0, AppDomain.CurrentDomain.BaseDirectory + "bin\\" + MOVIE_NAME);
                }
                catch (Exception ex)
                {
                    _logger.Error(ex);
                }
                if (frm.GetValidlHandle() && frm.InvokeRequired)
                    frm.BeginInvoke((MethodInvoker)delegate 
                    {
                        frm.Controls.Remove(p.player);
                    }); 
                else
                    frm.Controls.Remove(p.player);
                 
            });
            Thread td1 = new Thread(thd);
            td1.ApartmentState = ApartmentState.STA;
            td1.Start(param);

            // The player joins the list as soon as its thread starts. UseFlashPlayer can therefore
            // hand out a player whose movie is still loading.
            lock (_LoaderList)
            {
                _LoaderList.Add(param.player);
            }
        }
    }
}
