// Stand-in for VideoCommon.CPlayQJVideo, the panoramic video SDK (a camera device and renderer that
// can't be had here). It keeps what the view sets (group, cameras, playing, offset, scale) and shows it
// as text on the control behind VideoHandle; a snapshot saves that control's picture as a JPEG.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace VideoCommon
{
    public class CPlayQJVideo
    {
        private Control m_ctrlVideo;
        private int m_nGroup = -1;
        private string m_strCamInfo = "";
        private bool m_bPlaying;
        private Point m_pOffset;
        private float m_fScale = 1f;

        public IntPtr VideoHandle
        {
            set
            {
                m_ctrlVideo = Control.FromHandle(value);
                m_ctrlVideo.Paint += (sender, e) => TextRenderer.DrawText(e.Graphics, m_ctrlVideo.Text, m_ctrlVideo.Font, new Point(4, 4), Color.White);
                ShowState();
            }
        }

        public bool QJVideoState
        {
            get { return m_bPlaying; }
        }

        public void SetParameter(int nGroup, string strCamInfo)
        {
            m_nGroup = nGroup;
            m_strCamInfo = strCamInfo;
        }

        public void PlayControlQJVideo()
        {
            PlayQJVideo();
        }

        /// <summary>
        /// Plays the cameras last set; with none set there is nothing to play.
        /// </summary>
        public bool PlayQJVideo()
        {
            m_bPlaying = m_strCamInfo != "";
            ShowState();
            return m_bPlaying;
        }

        public void StopQJVideo()
        {
            m_bPlaying = false;
            ShowState();
        }

        public void MoveQJVideo(int x, int y)
        {
            m_pOffset.Offset(x, y);
            ShowState();
        }

        public void StopMoveQJVideo()
        {
        }

        /// <summary>
        /// Multiplies the scale by fScale, kept between 1/nMaxScale and nMaxScale.
        /// </summary>
        public void SetQJVideoScale(float fScale, int nMaxScale)
        {
            m_fScale = Math.Max(1f / nMaxScale, Math.Min(nMaxScale, m_fScale * fScale));
            ShowState();
        }

        public void QJVideoSnap(string strPath)
        {
            if (!m_bPlaying)
                throw new InvalidOperationException("没有播放中的视频");
            // Saved through a stream, so the path goes through Mono's file I/O (MONO_IOMAP) like the view's.
            using (Bitmap bmp = new Bitmap(m_ctrlVideo.Width, m_ctrlVideo.Height))
            using (FileStream stream = File.Create(strPath))
            {
                m_ctrlVideo.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
                bmp.Save(stream, ImageFormat.Jpeg);
            }
        }

        private void ShowState()
        {
            m_ctrlVideo.Text = string.Format("{0} 组:{1} 摄像机:{2} 偏移:({3},{4}) 缩放:{5:0.00}",
                m_bPlaying ? "播放" : "停止", m_nGroup, m_strCamInfo, m_pOffset.X, m_pOffset.Y, m_fScale);
            m_ctrlVideo.Invalidate();
        }
    }
}
