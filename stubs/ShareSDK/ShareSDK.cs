// Stand-in for ShareSDK (a share service is not rebuilt): a share is reported to shareHandler as a
// success, with the content given as the result.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum ResponseState
    {
        Success,
        Fail,
        Cancel
    }

    public enum PlatformType
    {
        Any
    }

    public class ShareContent
    {
        internal readonly Hashtable content = new Hashtable();

        public void SetTitle(string title) => content["title"] = title;

        public void SetTitleUrl(string url) => content["titleUrl"] = url;

        public void SetText(string text) => content["text"] = text;

        public void SetImageUrl(string url) => content["imageUrl"] = url;

        public void SetUrl(string url) => content["url"] = url;

        public void SetShareType(int type) => content["type"] = type;
    }

    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable result);

        public EventHandler authHandler;

        public EventHandler shareHandler;

        public EventHandler showUserHandler;

        public EventHandler getFriendsHandler;

        public EventHandler followFriendHandler;

        private int reqID;

        /// <summary>
        /// Shares to the first platform given, or to any when none is.
        /// </summary>
        public int ShowPlatformList(PlatformType[] platforms, ShareContent content, int x, int y)
        {
            reqID++;
            PlatformType type = platforms != null && platforms.Length > 0 ? platforms[0] : PlatformType.Any;
            if (shareHandler != null) { shareHandler(reqID, ResponseState.Success, type, content.content); }
            return reqID;
        }
    }
}
