/*
 * Keeps the file items in one BindingList per StatoTabFileItem value, each list sorted newest
 * first by data, and stores that array in a binary file. An item's stato must always match the
 * list that holds it. AddItem, ChangeItemStatus and RemoveItem keep that rule by using
 * (int)fi.stato as the array index. Serialize writes only the items array to listaFiles.bin in the
 * given folder. Deserialize replaces the array from that file, and Serialized tells whether the
 * file exists yet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace welvidex.DTO
{
    [Serializable]
    public class StatusBindingList<T> : BindingList<T>
    {
        public StatoTabFileItem Stato { get; set; }
    }

    [Serializable]
    public class ListaFiles
    {
        private static string nomeStorage = "listaFiles.bin";

        /// <summary>
        /// The array holds one list per enum name, and a status is cast to int to pick its list, so
        /// the enum values must run from 0 to count minus 1.
        /// </summary>
        public StatusBindingList<TabFileItem>[] items = new StatusBindingList<TabFileItem>[Enum.GetNames(typeof(StatoTabFileItem)).Length];

        // Indicizzati
        public ListaFiles()
        {
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = new StatusBindingList<TabFileItem>();
                items[i].Stato = (StatoTabFileItem)i;
            }
        }

        /// <summary>
        /// Sorts a copy descending by data, then clears the list and adds the items back in order,
        /// so bound views see the new order through the usual BindingList events.
        /// </summary>
        private void Sort(int index)
        {
            var ordinate = items[index].OrderByDescending(x => x.data).ToList();

            items[index].Clear();

            foreach (var elem in ordinate)
            {
                items[index].Add(elem);
            }
        }

        public void AddItem(TabFileItem fi)
        {
            Int32 index = (Int32)fi.stato;
            items[index].Add(fi);
            Sort(index);
        }

        public void ChangeItemStatus(TabFileItem fi, StatoTabFileItem nuovoStato)
        {
            Int32 oldIndex = (Int32)fi.stato;
            Int32 newIndex = (Int32)nuovoStato;

            // The old index is read before fi.stato is overwritten; doing it afterwards would
            // search the new list and leave the item stranded in the old one.
            items[oldIndex].Remove(fi);
            items[newIndex].Add(fi);

            fi.stato = nuovoStato;

            Sort(newIndex);
        }

        public void RemoveItem(TabFileItem fi)
        {
            Int32 index = (Int32)fi.stato;
            items[index].Remove(fi);
        }

        public void Serialize(String pathDati)
        {
            // creo la cartella
            if (!Directory.Exists(pathDati))
            {
                Directory.CreateDirectory(pathDati);
            }
            
            string fileDati = Path.Combine(pathDati, nomeStorage);
            IFormatter formatter = new BinaryFormatter();

            using (Stream stream = new FileStream(fileDati, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                formatter.Serialize(stream, items);
                stream.Close();
            }
        }

        public void Deserialize(String pathDati)
        {            
            string fileDati = Path.Combine(pathDati, nomeStorage);
            IFormatter formatter = new BinaryFormatter();

            using (Stream stream = new FileStream(fileDati, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                items = (StatusBindingList<TabFileItem>[])formatter.Deserialize(stream);
                stream.Close();
            }
        }

        public Boolean Serialized(String pathDati)
        {
            string fileDati = Path.Combine(pathDati, nomeStorage);
            return File.Exists(fileDati);
        }
    }
}
