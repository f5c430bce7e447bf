/*
 * Keeps downloaded images (head pictures, other-game icons) on the device, one PNG per URL under
 * Application.persistentDataPath/ImageCache, named by the MD5 of the URL. getImageFromLocal gives
 * null when the image was never saved or its file no longer reads as an image.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class ImageCacheMgr
{
    private const string CACHE_FOLDER = "ImageCache";

    public static Texture2D getImageFromLocal(string url, int width, int height)
    {
        string path = GetLocalPath(url);
        if (path == null || !File.Exists(path))
        {
            return null;
        }
        try
        {
            Texture2D texture = new Texture2D(width, height);
            if (texture.LoadImage(File.ReadAllBytes(path)))
            {
                return texture;
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("ImageCacheMgr: cannot read " + path + ": " + e.Message);
        }
        return null;
    }

    public static void saveImageToLocal(Texture2D texture, string url)
    {
        string path = GetLocalPath(url);
        if (texture == null || path == null)
        {
            return;
        }
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, texture.EncodeToPNG());
        }
        catch (Exception e)
        {
            Debug.LogWarning("ImageCacheMgr: cannot write " + path + ": " + e.Message);
        }
    }

    public static bool IsImageReadyFromFullURL(string url)
    {
        string path = GetLocalPath(url);
        return path != null && File.Exists(path);
    }

    private static string GetLocalPath(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return null;
        }
        StringBuilder name = new StringBuilder();
        using (MD5 md5 = MD5.Create())
        {
            foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(url)))
            {
                name.Append(b.ToString("x2"));
            }
        }
        return Path.Combine(Path.Combine(Application.persistentDataPath, CACHE_FOLDER), name + ".png");
    }
}
