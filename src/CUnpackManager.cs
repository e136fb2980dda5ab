/*
 * Extracts zip archives into folders, one job at a time. UnpackZip either starts a job at once or
 * appends it to m_waitingList while m_unpacking is set; m_data holds the current job. A first
 * coroutine reads the whole archive into memory, then a second writes one file entry per frame and
 * updates m_rate. While a progress bar is requested, Update pushes m_rate to the loading slider.
 * UnpackFinish closes the slider, optionally deletes the zip, invokes the job's callback and then
 * starts the next queued job.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class CUnpackManager : MonoBehaviour
{
    [DoNotToLua]
    public static CUnpackManager m_instance = null;

    private List<Data> m_waitingList = null;
    private Data m_data = default(Data);
    private bool m_unpacking = false;
    private int m_totalFile = 0;
    private int m_nowFile = 0;
    private float m_rate = 0;

    [DoNotToLua]
    public struct Data
    {
        public string filePath;
        public string unpackRoot;
        public EVENT_ELEMENT finishFunc;
        public bool showProgress;
        public bool deleteZip;
        public bool overwrite;
    }

    public static CUnpackManager GetInstance()
    {
        if (m_instance==null)
        {
            GameObject cameraObj = CCameraControl.GetInstance().mainCamera.gameObject;
            m_instance = cameraObj.AddComponent<CUnpackManager>();
            // Disabled so Update does not run until a job with showProgress enables it.
            m_instance.enabled = false;
            m_instance.m_waitingList = new List<Data>(); 
        }
        return m_instance;
    }

    [DoNotToLua]
    public static void RemoveInstance()
    {
        m_instance = null;
    }

    void Update()
    {
        if (m_unpacking)
        {
            CLoadSlider.Instance().UpdateProgress(m_rate);
        }
    }

    //解压缩 f 待解压的zip文件路径 t  解压到的目标路径
    public void UnpackZip(string filePath,string unpackRoot,EVENT_ELEMENT finishFunc,bool showProgress = true,bool deleteZip = true,bool overwrite = true)
    {
        // A missing file is only logged; its callback is never invoked.
        if (!File.Exists(filePath))
        {
            DB.LogError("Can not find the unpack file in path: "+filePath);
            return;
        }

        Data data = default(Data);
        data.filePath = filePath;
        data.unpackRoot = unpackRoot;
        data.finishFunc = finishFunc;
        data.showProgress = showProgress;
        data.deleteZip = deleteZip;
        data.overwrite = overwrite;

        if (m_unpacking)
        {
            m_waitingList.Add(data);
        }
        else
        {
            // Keeps the player running while the application is in the background, so extraction
            // continues.
            Application.runInBackground = true;
            m_data = data;
            BeginUnpack();
        }
    }

    private void NextUnpack()
    {
        if (m_waitingList.Count == 0)
        {
            return;
        }

        Data data = m_waitingList[0];
        m_waitingList.RemoveAt(0);
        m_data = data;
        BeginUnpack();
    }

    private void BeginUnpack()
    {
        if (m_data.showProgress)
        {
            CLoadSlider.Instance().CreateLoadSliderUI();
            CLoadSlider.Instance().SetTextTips("正在解压文件，请耐心等待...");
            CLoadSlider.Instance().SetTextureBg("texture/loading01", 2);
            CLoadSlider.Instance().UpdateProgress(0);
            m_instance.enabled = true;
        }
        m_unpacking = true;
        StartCoroutine(CoroutineLoadFile());
    }

    private IEnumerator CoroutineLoadFile()
    {
        string filePath = m_data.filePath;
        
        m_rate = 0;
        m_nowFile = 0;

        // The entry count is the divisor for progress: m_rate = m_nowFile / m_totalFile.
        m_totalFile = Util.GetZipFilenum(filePath);

        yield return new WaitForEndOfFrame();

        byte[] zipBytes = null;

        // The whole archive is held in memory for the entire extraction.
        zipBytes = File.ReadAllBytes(filePath);

        yield return new WaitForEndOfFrame();

        // Extraction runs as its own coroutine; this one ends after one more frame.
        StartCoroutine(CoroutineUpackFiles(zipBytes));

        yield return new WaitForEndOfFrame();
    }

    private IEnumerator CoroutineUpackFiles(byte[] zipBytes)
    {
        string root = m_data.unpackRoot;
        // The root is joined to entry names by plain concatenation, so it must end with a
        // separator. For example, "data/" + "a/b.txt" gives "data/a/b.txt", but "data" + "a/b.txt"
        // gives "dataa/b.txt".
        if (!Directory.Exists(root))
        {
            Directory.CreateDirectory(root);
        }

        MemoryStream stream = new MemoryStream(zipBytes);
        ZipInputStream s = new ZipInputStream(stream);

        ZipEntry entry;
        string fullRoot = Path.GetFullPath(root);

        while ((entry = s.GetNextEntry()) != null)
        {
            // An entry whose resolved path does not start with the resolved root is logged and
            // skipped. For example, "../x.txt" resolves above the root.
            if (!IsInsideRoot(fullRoot, root + entry.Name))
            {
                DB.LogError("Skip zip entry outside unpack root: " + entry.Name);
                continue;
            }

            string directoryName = Path.GetDirectoryName(entry.Name);

            string fileName = Path.GetFileName(entry.Name);

            // Directory entries have an empty file name, so only their folder is created and they
            // do not count toward progress.
            if (directoryName != string.Empty)
            {
                Directory.CreateDirectory(root + directoryName);
            }

            if (fileName != string.Empty)
            {
                string nFilePath = root + entry.Name;

                // With overwrite off, existing files are left untouched but still counted in
                // progress.
                if (m_data.overwrite || (!m_data.overwrite && !File.Exists(nFilePath)))
                {
                    FileStream streamWriter = File.Create(nFilePath);

                    // The entry is copied in 4096-byte chunks until Read returns 0 at the entry's
                    // end.
                    int size = 4096;
                    byte[] data = new byte[size];
                    while (true)
                    {
                        size = s.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }

                    streamWriter.Close();
                }

                m_nowFile++;
                // For example, the 3rd of 12 files gives 0.25.
                m_rate = (float)m_nowFile / (float)m_totalFile;

                // Yielding once per written file spreads the work across frames.
                yield return new WaitForEndOfFrame();
            }
        }

        s.Close();
        stream.Close();

        yield return new WaitForEndOfFrame();

        UnpackFinish();
    }

    private static bool IsInsideRoot(string fullRoot, string path)
    {
        string fullPath = Path.GetFullPath(path);
        // An ordinal prefix comparison on the fully resolved paths.
        return fullPath.StartsWith(fullRoot, System.StringComparison.Ordinal);
    }

    private void UnpackFinish()
    {
        // Cleared before the callback so the callback can call UnpackZip and start a job
        // immediately instead of queuing it.
        m_unpacking = false;

        if (m_data.showProgress)
        {
            m_instance.enabled = false;
            CLoadSlider.Instance().CloseLoadSliderUI();
        }

        if (m_data.deleteZip && File.Exists(m_data.filePath))
        {
            File.Delete(m_data.filePath);
        }

        // The callback receives the finished job's Data struct, boxed as the argument.
        if (m_data.finishFunc != null)
            m_data.finishFunc(m_data);

        // Starts the next queued job, if any, unless finishFunc has already started a new one.
        if (!m_unpacking)
            NextUnpack();
    }
}
