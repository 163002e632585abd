/*
 * One shared instance keeps the timetable in memory. LoadCurricula replaces it from the user's XML
 * file, and SaveCurricula replaces it and writes it out. QueryCurricula hands out that same list,
 * so changes to it alter the cached timetable until the next load. The static Read and Write
 * serialize a List<Course> with XmlSerializer, and the import and export use them on files the
 * user picks.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DorlaTo.Schedule.ScheduleCourse
{
    /// <summary>
    /// The user's weekly timetable, kept in the user's folder (ScheduleFiledeFine.CurriculaConfig,
    /// Curricula.xml).
    /// </summary>
    public class CurriculaService
    {
        private static readonly CurriculaService _instance = new CurriculaService();
        private List<Course> _courses = new List<Course>();

        public static CurriculaService GetInstance
        {
            get { return _instance; }
        }

        private string FileName
        {
            // The path is built anew on each access.
            get { return new ScheduleFiledeFine().CurriculaConfig; }
        }

        /// <summary>
        /// Reads the stored timetable; none stored gives an empty one.
        /// </summary>
        public void LoadCurricula()
        {
            // A missing file gives an empty timetable. A malformed file makes the serializer
            // throw, and the exception is not caught here.
            _courses = Read(FileName) ?? new List<Course>();
        }

        public List<Course> QueryCurricula()
        {
            return _courses;
        }

        public void SaveCurricula(List<Course> courses)
        {
            _courses = courses ?? new List<Course>();
            Write(FileName, _courses);
        }

        public static List<Course> Read(string file)
        {
            // Read returns null rather than an empty list, so callers can tell a missing file from
            // an empty timetable.
            if (!File.Exists(file))
            {
                return null;
            }
            using (var stream = File.OpenRead(file))
            {
                return (List<Course>)new XmlSerializer(typeof(List<Course>)).Deserialize(stream);
            }
        }

        public static void Write(string file, List<Course> courses)
        {
            string dir = Path.GetDirectoryName(file);
            // A bare file name has no directory part, so no folder is created. Otherwise
            // File.Create would fail on a missing folder.
            if (!string.IsNullOrEmpty(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // File.Create truncates an existing file before the new content is written.
            using (var stream = File.Create(file))
            {
                new XmlSerializer(typeof(List<Course>)).Serialize(stream, courses);
            }
        }
    }
}
