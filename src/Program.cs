using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;

namespace ConsoleApp8
{
    class Program
    {
        static List<string> path = new List<string>();
        static StreamWriter sw = new StreamWriter("Output.txt",true);
        static string version = "1.0    14.8.2017";
        static string ActivePreset = "";
        static void Main(string[] args)
        {
            
            try {
            using (StreamReader sr = new StreamReader(@"6d 61 72 69 61 "+Process.GetCurrentProcess()+" "+".txt")) {
                
                string line;
                while ((line = sr.ReadLine()) != null) {
                    
                    if (line.IndexOf("!") == 0)
                    {
                        line = line.Substring(1);
                        path.Add(line);
                    }
                }
            }
            path.ToArray();
                foreach (string x in path) {
                    Process.Start(x);
                }
            }catch (FileNotFoundException e){

                intro();
                sw.Write("Are you sure that the file 6d 61 72 69 61.txt exists and is named the said name? \n are you sure that it is in the same directory as the .exe file?\n");
                sw.Write(e.Message);
                sw.Close();
            }
            catch (Exception e){
                intro();
                sw.Write("An error that was largely unaccounted for occured, please provide the developer with your precious feedback. So others don have to see this ugly message \n");
                sw.Write("Error message: "+e.Message);
                sw.Close();
            }
        }
        static void intro()
        {
            sw.Write("\n" + DateTime.Now + "\n");
            sw.Write("version: " + version + "\n");
        }
    }
}
