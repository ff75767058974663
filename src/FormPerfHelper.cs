using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SolriRa
{
    /// <summary>
    /// Form 로딩 성능 개선 헬퍼.
    /// - 컨트롤 트리에 DoubleBuffered 설정 (깜빡임/느린 렌더링 완화)
    /// - SuspendDrawing/ResumeDrawing : WM_SETREDRAW로 재그리기 일시정지/재개
    /// </summary>
    static class FormPerfHelper
    {
        private const int WM_SETREDRAW = 0x000B;

        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 컨트롤과 모든 하위 컨트롤에 더블버퍼링 적용 (원격 세션에서는 생략)
        /// </summary>
        public static void EnableDoubleBufferingRecursive(Control root)
        {
            if (root == null) return;
            // In remote sessions the controls keep their default buffering and the whole subtree
            // is skipped.
            if (SystemInformation.TerminalServerSession) return;
            SetDoubleBuffered(root);
            foreach (Control c in root.Controls) EnableDoubleBufferingRecursive(c);
        }

        private static void SetDoubleBuffered(Control c)
        {
            try
            {
                // DoubleBuffered is protected on Control, so it is set through reflection. Any
                // failure leaves the control unchanged.
                var prop = typeof(Control).GetProperty(
                    "DoubleBuffered",
                    BindingFlags.Instance | BindingFlags.NonPublic
                );
                prop?.SetValue(c, true, null);
            }
            catch
            {
                // 무시
            }
        }

        /// <summary>
        /// 재구성 중 화면 재그리기 일시정지 (완료 후 ResumeDrawing)
        /// </summary>
        public static void SuspendDrawing(Control c)
        {
            // WM_SETREDRAW needs a window handle. Before the handle exists nothing is suspended.
            // Every suspend must be paired with ResumeDrawing, or the control stops repainting.
            if (c != null && c.IsHandleCreated)
                SendMessage(c.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// 다시 그리기 활성화 + 무효화
        /// </summary>
        public static void ResumeDrawing(Control c)
        {
            if (c != null && c.IsHandleCreated)
            {
                SendMessage(c.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
                // Invalidate(true) also repaints the child controls, because changes made while
                // suspended were never drawn.
                c.Invalidate(true);
            }
        }
    }
}
