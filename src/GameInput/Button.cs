/*
 * Polls Unity's input buttons each frame, reporting whether the confirm or escape button was just
 * pressed or released.
 */
using UnityEngine;

namespace GameInput
{
    public static class Button
    {
        private const string ConfirmStr = "Confirm";
        private const string EscStr = "Esc";
        public static bool Confirm()
        {
            return Input.GetButtonUp(ConfirmStr);
        }

        /// <summary>
        /// Shares Confirm's button but is true on the press frame, so one press triggers Fire, then
        /// Confirm on release.
        /// </summary>
        public static bool Fire()
        {
            return Input.GetButtonDown(ConfirmStr);
        }

        public static bool Esc()
        {
            return Input.GetButtonUp(EscStr);
        }
    }
}
