/*
 * Reads the Verilog files registered with AddDesignItem and strips their comments. By plain string
 * searching it then pulls out each module's name, its input and output declarations, and its
 * instantiations of modules that appear earlier in the text. It writes the result as an XML
 * project of architectures, ports, instances and connections. The shared input text is consumed
 * from the front as parse walks the modules, and countOfx reads it in that state, so countOfx only
 * sees the module being read. The module array and moduleCount that parse fills are what createXML
 * and pocetArchitektur read, so parse must run first, while PositionDesign works separately on the
 * Entities and Architectures lists and the static helpers split and join dotted names and ranges.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using System.Xml;
using System.IO;
using Antlr.Runtime;
using SystemC2XML;
namespace Verilog2XML
{
    public class VerilogToXML
    {
        /// <summary>
        /// Files to read. parse uses only the FileName of each item, in list order;
        /// RemoveDesignItems empties the list before a new set is added.
        /// </summary>
        List<Designitem> designItems = new List<Designitem>();
        /// <summary>
        /// Number of module slots filled by the last parse. It bounds every loop over the module
        /// array in the second stage of parse and in createXML, and pocetArchitektur returns it.
        /// </summary>
        int moduleCount = 0;
       /// <summary>
       /// Working copy of all source text. parse shrinks it from the front as each module is read,
       /// so afterwards it holds only text that no module claimed, and countOfx counts matches in
       /// its current state.
       /// </summary>
       public string input;
        /// <summary>
        /// Room for 100 modules at first; parse doubles it when it is full.
        /// </summary>
        module[] module = new module[100];
        /// <summary>
        /// Wraps the three arguments in a Designitem and queues it. parse later opens the file by
        /// its name, so the code string passed here is stored in VerilogCode but nothing in this
        /// class reads it.
        /// </summary>
        public void AddDesignItem(string filename, string libname, string vhdlcode)
        {
            Designitem designitem = new Designitem();
            designitem.LibraryName = libname;
            designitem.VerilogCode = vhdlcode;
            designitem.FileName = filename;
            designItems.Add(designitem);
        }
        public void RemoveDesignItems()
        {
            designItems.Clear();
        }
        /// <summary>
        /// Counts how often inout occurs before the end of the first endmodule in input, which
        /// after the trimming in parse is the end of the module being read. For example, with
        /// endmodule at 40, start is 50; matches at 20, 30 and 60 give a count of 2, because the
        /// match at 60 lies past start and also ends the loop. Returns 0 when there is no match at
        /// all.
        /// </summary>
        public int countOfx(string inout)
        {
            // One past the end of the first endmodule. With no endmodule the sum is -1 + 10, so
            // start is 9.
            int start = (input.IndexOf("endmodule") + ("endmodule".Length + 1));
            
            int index = input.IndexOf(inout);
            
            if (index < 0)
            {
                return 0;
            }
            else
            {
                // The first match is counted without a position check. Every later one counts only
                // if it lies before start, and the loop stops at the first match that does not.
                int cnt = 1;
                while (index >= 0 && index < start && start > 0)
                {
                    start = (input.IndexOf("endmodule") + ("endmodule".Length + 1));
                    // The search resumes one keyword length past the last match, so overlapping
                    // matches are not counted.
                    index = input.IndexOf(inout, index + inout.Length);
                    if (index > 0 && start > index)
                    {
                        cnt++;
                    }
                }
                return cnt;
            }
        }
        /// <summary>
        /// Builds the module table in two stages. The first loop walks the concatenated text module
        /// by module, cutting each one away once its name, port declarations and instance
        /// statements are stored. The second stage cleans names and splits port lists into one
        /// entry per name. For structural modules it also splits each instance statement into a
        /// type, a name and connection lists. Calling parse again rereads every file and refills
        /// the array from slot 0.
        /// </summary>
        public void parse()
        {
            input = "";
            // Files are read in list order, and that order matters: an instance is only recognised
            // if its module's definition appears earlier in the combined text.
            foreach (Designitem item in designItems)
            {
                StreamReader sr = new StreamReader(item.FileName);
                // All files are concatenated into one string with no separator.
                input += sr.ReadToEnd();
                sr.Close();
            }
            // Removes each line comment from the double slash up to, but not including, the next
            // newline, so line breaks survive. A comment with no newline after it ends the loop
            // and stays in the text.
            while (true)
            {
                int a = input.IndexOf("//");
                if(-1==a) break;
                    int end = input.IndexOf("\n", a);
                    if(a >= 0 && end - a >= 0 )
                   input = input.Remove(a,end-a);
                    else break;
            }
            // Removes each block comment including both markers. An opening marker with no closing
            // one ends the loop, and the rest of the text is kept as it is.
            while (true)
            {
                int a = input.IndexOf("/*");
                if(-1==a) break;
                    int end = input.IndexOf("*/",a);
                    if (a >= 0 && end - a >= 0)
                    input = input.Remove(a, end - a + "*/".Length);
                    else break;
            }
            // Slot in the module array for the next module that has a port list; modules skipped
            // for lacking one do not take a slot.
            int module_index = 0;
            while (true)
            {
               int module_instance_vlastnosti = input.IndexOf("module");
               if (input.Equals("") || module_instance_vlastnosti == -1) break;
            
                // Position just past the first "module" keyword and one separator character, which
                // is where the module name starts.
                int moduleNamePosition = input.IndexOf("module") + ("module".Length +1);
                int nextModuleIndex = -1;
                int afterEndModuleIndex = -1;
                // afterEndModuleIndex is never -1 after adding the length, so a missing endmodule
                // gives "endmodule".Length - 1 and the search for the next module starts from
                // there.
                if (moduleNamePosition != -1) { afterEndModuleIndex = input.IndexOf("endmodule", moduleNamePosition) + "endmodule".Length; if (afterEndModuleIndex != -1) nextModuleIndex = input.IndexOf("module", afterEndModuleIndex); }


                // A port list is present when a "(" comes before the first ";" after the name.
                // Text like "module top;" has the semicolon first, so it counts as having none.
                int bracket_index = input.IndexOf("(", moduleNamePosition);
                int semicolon_index = input.IndexOf(";", moduleNamePosition);

                // A module without a port list that has another module after its endmodule is
                // dropped whole. The positions are then recomputed for the next module so the rest
                // of this pass can read it.
                if ((bracket_index < 0 || semicolon_index < bracket_index) && (semicolon_index!=-1 && nextModuleIndex != -1 && nextModuleIndex > afterEndModuleIndex))
                {
                    input = input.Remove(0, nextModuleIndex);
                    moduleNamePosition = input.IndexOf("module") + ("module".Length + 1);
                     bracket_index = input.IndexOf("(", moduleNamePosition);
                     semicolon_index = input.IndexOf(";", moduleNamePosition);
                    
                }
                  // Still no port list, for example when no module follows: everything before the
                  // final character of the first endmodule is removed, and the outer loop starts
                  // over without taking a slot.
                  if(!(bracket_index >= 0 && semicolon_index >= bracket_index)&&semicolon_index!=-1)
                  {
                      int endModule_index = input.IndexOf("endmodule");
                      input = input.Remove(0, endModule_index + ("endmodule".Length) - 1);
                      
              }
                else
              {      
                module_instance_vlastnosti = input.IndexOf("module");
                if (input.Equals("") || module_instance_vlastnosti == -1) break;
                if (module_index == this.module.Length) Array.Resize(ref this.module, this.module.Length * 2);
                this.module[module_index] = new module();
                // The name is everything between the name position and the "(", so "module adder
                // (" yields "adder " with its trailing space; the second stage removes spaces from
                // names.
                this.module[module_index].name = input.Substring(moduleNamePosition, bracket_index - moduleNamePosition);
                // Bounds the searches below to the text up to one past the end of this module's
                // endmodule.
                int endModule_index = input.IndexOf("endmodule",moduleNamePosition) + ("endmodule".Length + 1);


                // Marks the module as holding instances if any earlier module's name occurs in its
                // text at a position above 0. One hit is enough, so layer rises by at most one
                // here; the code below treats layer above 1 as structural. The count argument
                // limits the search to this module, and the match is a plain substring search, so
                // a name that is part of a longer identifier also counts.
                int j = 0;
                while (j < module_index)
                {
                    if (input.IndexOf(this.module[j].name, 0, endModule_index - 1) > 0)
                    {
                        this.module[module_index].layer++;
                        break;
                    }
                    j++;
                }
                // For each earlier module name found in this module, every statement starting with
                // that name is copied up to its ";" into the instance list and cut from the text.
                // Only modules defined earlier can be found, since j runs below module_index.
                j = 0;
                while (j < module_index)
                {
                    endModule_index = input.IndexOf("endmodule") + ("endmodule".Length + 1);
                    if (input.IndexOf(this.module[j].name, 0, endModule_index - 1) > 0)
                    {
                        while (true)
                        {
                            endModule_index = input.IndexOf("endmodule") + ("endmodule".Length + 1);
                            // The end bound is recomputed on each pass because every cut shortens
                            // the text and moves endmodule.
                            moduleNamePosition = input.IndexOf(this.module[j].name, 0, endModule_index - 1);
                            if (moduleNamePosition < 0) break;
                            bracket_index = input.IndexOf(";", moduleNamePosition);
                            if (moduleNamePosition > 0 && bracket_index > 0)
                            {
                                this.module[module_index].instance.Add(input.Substring(moduleNamePosition, bracket_index - moduleNamePosition));
                                // Cutting the statement out is what moves the next search on to
                                // the following instance; the ";" itself stays in the text.
                                input = input.Remove(moduleNamePosition, bracket_index - moduleNamePosition);
                            }
                        }

                    }
                    j++;
                }


                // This cut only happens when no instance was taken. The instance loop exits with
                // moduleNamePosition below 0, whereas with no instances it still holds the name
                // position and bracket_index still holds the "(" position, so the text before the
                // port list is dropped.
                if (moduleNamePosition > 0 && bracket_index > 0)
                {
                    input = input.Remove(0, bracket_index);
                }
                int input_index;
                int output_index;
                input_index = input.IndexOf("input");
                output_index = input.IndexOf("output");
                // Whichever keyword comes first in the remaining text decides whether inputs or
                // outputs are read first. If input is missing, its index is -1, which sends
                // control here with nothing to count for inputs.
                if (input_index < output_index)
                {
                    if (moduleNamePosition > 0 && bracket_index > 0 && input_index > 0)
                    {
                        // Drops the text before the first input declaration, except the one
                        // character just before the keyword.
                        input = input.Remove(0, input_index - 1);
                    }
                    // countOfx stops at the first endmodule, which is now this module's, so
                    // declarations of later modules are not counted.
                    int count_of_xputs = countOfx("input");
                    int z = 0;
                    while (z < count_of_xputs)
                    {


                        // Start of the declaration body, after "input" and one separator. For
                        // "input [3:0] a, b;" the stored text is "[3:0] a, b".
                        moduleNamePosition = input.IndexOf("input") + "input".Length + 1;
                        semicolon_index = input.IndexOf(";", moduleNamePosition);
                        int func_index = input.IndexOf("function");
                        // A declaration is stored only if it comes before the first "function"
                        // keyword in the text. A skipped one is not cut, so each later try finds
                        // the same declaration again while z still advances to the count countOfx
                        // gave.
                        if (moduleNamePosition > 0 && semicolon_index > 0 && (moduleNamePosition < func_index || func_index == -1))
                        {
                            this.module[module_index].iPorts.Add(input.Substring(moduleNamePosition, semicolon_index - moduleNamePosition));
                            // Cuts from the keyword up to, but not including, the ";", so the next
                            // search finds the following declaration.
                            input = input.Remove(moduleNamePosition - "input".Length - 1, (semicolon_index - moduleNamePosition) + "input".Length + 1);
                        }
                        z++;
                    }

                    count_of_xputs = countOfx("output");
                    z = 0;
                    while (z < count_of_xputs)
                    {


                        // Outputs are read the same way as inputs, but without the function check.
                        moduleNamePosition = input.IndexOf("output") + "output".Length + 1;
                        semicolon_index = input.IndexOf(";", moduleNamePosition);
                       
                        if (moduleNamePosition > 0 && semicolon_index > 0)
                        {
                            this.module[module_index].oPorts.Add(input.Substring(moduleNamePosition, semicolon_index - moduleNamePosition));
                            input = input.Remove(moduleNamePosition - "output".Length - 1, (semicolon_index - moduleNamePosition) + "output".Length + 1);
                        }
                        z++;
                    }
                }
                else
                {
                    // Outputs come first here. The text before the first output keyword is dropped
                    // when that keyword is found above 0, then outputs and inputs are read as in
                    // the other branch with the order swapped.
                    moduleNamePosition = input.IndexOf("output");
                    if (moduleNamePosition > 0 && bracket_index > 0)
                    {
                        input = input.Remove(0, moduleNamePosition);
                        
                    }
                    int count_of_xputs = countOfx("output");
                        int z = 0;
                    while (z < count_of_xputs)
                    {
                        moduleNamePosition = input.IndexOf("output") + "output".Length + 1;
                        semicolon_index = input.IndexOf(";", moduleNamePosition);
                        if (moduleNamePosition > 0 && semicolon_index > 0)
                        {
                            this.module[module_index].oPorts.Add(input.Substring(moduleNamePosition, semicolon_index - moduleNamePosition));
                            input = input.Remove(moduleNamePosition - "output".Length - 1, (semicolon_index - moduleNamePosition) + "output".Length + 1);
                        }
                        z++;
                    }
                    count_of_xputs = countOfx("input");
                    z = 0;
                    while (z < count_of_xputs)
                    {


                        moduleNamePosition = input.IndexOf("input") + "input".Length + 1;
                        semicolon_index = input.IndexOf(";", moduleNamePosition);
                        int func_index = input.IndexOf("function");
                        if (moduleNamePosition > 0 && semicolon_index > 0 && (moduleNamePosition < func_index || func_index == -1))
                        {
                            this.module[module_index].iPorts.Add(input.Substring(moduleNamePosition, semicolon_index - moduleNamePosition));
                            input = input.Remove(moduleNamePosition - "input".Length - 1, (semicolon_index - moduleNamePosition) + "input".Length + 1);
                        }
                        z++;
                    }
                }

                // Cuts everything through the first endmodule so the next pass starts after this
                // module. With no endmodule the sum is 8, and the first eight characters are cut.
                moduleNamePosition = input.IndexOf("endmodule") + "endmodule".Length;
                if (moduleNamePosition > 0)
                {
                    input = input.Remove(0, moduleNamePosition);
                }
                module_instance_vlastnosti = input.IndexOf("module");
                module_index++;
                // moduleCount follows module_index, so it counts only modules that reached this
                // point.
                moduleCount = module_index;
                if (input.Equals("") || module_instance_vlastnosti == -1) break;
              }
           }
            
        int cycle_index = 0;
            int instance_index;
            string temporary_buffer;
            int u;
            int o;
            string temporary_string;
             // The second stage runs over modules in array order. Because instances only name
             // earlier modules, the port lists that an instance is split against have already been
             // reduced to single names when it is read.
             while (cycle_index < moduleCount)
            {
                int length;
                // Only spaces are removed, so tabs or line breaks before the "(" stay in the name;
                // type lookups below compare against this cleaned name.
                u = this.module[cycle_index].name.IndexOf(" ");
                while (u != -1)
                {
                    this.module[cycle_index].name = this.module[cycle_index].name.Remove(u, 1);
                    u = this.module[cycle_index].name.IndexOf(" ");
                }

                

                //POSORTIME PORTS
                length=this.module[cycle_index].iPorts.Count;
                // Port lists are rebuilt by joining every stored declaration with commas, removing
                // all spaces and splitting again, so each entry becomes one name.
                temporary_buffer = "";

                for (instance_index = 0; instance_index < length; instance_index++)
                {
                    if (instance_index == 0)
                    {
                        temporary_buffer += this.module[cycle_index].iPorts[0];
                        this.module[cycle_index].iPorts.RemoveAt(0);
                    }
                    else
                    {
                        temporary_buffer = temporary_buffer + "," + this.module[cycle_index].iPorts[0];
                        this.module[cycle_index].iPorts.RemoveAt(0);
                        
                    }
                }
                // The trailing comma lets the split below emit the last name too. For declarations
                // "[3:0] a, b" and "c" the buffer becomes "[3:0]a,b,c,", giving the entries
                // "[3:0]a", "b" and "c", so a range stays attached only to the first name of its
                // declaration.
                temporary_buffer += ",";
                u = temporary_buffer.IndexOf(" ");
                while (u != -1)
                {
                    temporary_buffer = temporary_buffer.Remove(u, 1);
                    u = temporary_buffer.IndexOf(" ");
                }
                
                o = temporary_buffer.IndexOf(",");
                // Each pass takes the text before the next comma and then drops that comma. The
                // loop ends when the buffer is empty or starts with a comma, so an empty port list
                // leaves just "," and no entries, and any text after an empty entry such as ",,"
                // is not taken.
                while (o > 0)
                {
                  
                    this.module[cycle_index].iPorts.Add(temporary_buffer.Substring(0, o));
                    temporary_buffer = temporary_buffer.Remove(0, o);
                    o = temporary_buffer.IndexOf(",");
                    if(o==0)
                    {
                        temporary_buffer = temporary_buffer.Remove(0, 1);
                        o = temporary_buffer.IndexOf(",");
                    }
                    
                   
                }
                
                // Outputs go through the same join, strip and split.
                length=this.module[cycle_index].oPorts.Count;
                temporary_buffer = "";
              

                for (instance_index = 0; instance_index < length; instance_index++)
                {
                    if (instance_index == 0)
                    {
                        temporary_buffer += this.module[cycle_index].oPorts[0];
                        this.module[cycle_index].oPorts.RemoveAt(0);
                    }
                    else
                    {
                        temporary_buffer = temporary_buffer + "," + this.module[cycle_index].oPorts[0];
                        this.module[cycle_index].oPorts.RemoveAt(0);
                    }
                }
                temporary_buffer += ",";
                u = temporary_buffer.IndexOf(" ");
                while (u != -1)
                {
                    temporary_buffer = temporary_buffer.Remove(u, 1);
                    u = temporary_buffer.IndexOf(" ");
                }
                o = temporary_buffer.IndexOf(",");
                while (o > 0)
                {
                    this.module[cycle_index].oPorts.Add(temporary_buffer.Substring(0, o));
                    temporary_buffer = temporary_buffer.Remove(0, o);
                    o = temporary_buffer.IndexOf(",");
                    if (o == 0)
                    {
                        temporary_buffer = temporary_buffer.Remove(0, 1);
                        o = temporary_buffer.IndexOf(",");
                    }

                }
                
               // Only structural modules get their instance statements split into type, name and
               // connection lists; no entries are added to instances for the others.
               if (this.module[cycle_index].layer > 1)
               {
                   //DOPLNIME INSTANCE
                   for (instance_index = 0; instance_index < this.module[cycle_index].instance.Count; instance_index++)
                   {
                       // An instance statement here looks like "inv u1 (x, y)". The text before
                       // the first space is the type, and once spaces and line breaks are removed
                       // the rest is "u1(x,y)".
                       temporary_string = this.module[cycle_index].instance[instance_index];
                       this.module[cycle_index].instances.Add(new instancee());
                       o = temporary_string.IndexOf(" ");
                       this.module[cycle_index].instances[instance_index].type = temporary_string.Substring(0, o);
                       temporary_string = temporary_string.Remove(0, o);
                       u = temporary_string.IndexOf(" ");
                       while (u != -1)
                       {
                           temporary_string = temporary_string.Remove(u, 1);
                           u = temporary_string.IndexOf(" ");
                       }
                       // Line feeds and carriage returns are removed as well, so an instance
                       // statement spread over several lines reads as one string.
                       u = temporary_string.IndexOf("\n");
                       while (u != -1)
                       {
                           temporary_string = temporary_string.Remove(u, 1);
                           u = temporary_string.IndexOf("\n");
                       }
                       u = temporary_string.IndexOf("\r");
                       while (u != -1)
                       {
                           temporary_string = temporary_string.Remove(u, 1);
                           u = temporary_string.IndexOf("\r");
                       }
                       o = temporary_string.IndexOf("(");
                       // The instance name is everything before the "(", and the text through that
                       // "(" is dropped so only the connection list is left.
                       this.module[cycle_index].instances[instance_index].name = temporary_string.Substring(0, o);
                       temporary_string=temporary_string.Remove(0,o+1);
                       
                       
                       length = 0;
                       int length_of_portsOUT = 0;
                       int temp_count = 0;
                       // The port counts of the module named by the type decide how many
                       // connections are read as inputs and then as outputs. An unknown type
                       // leaves both at 0, so no connections are read.
                       while (temp_count<moduleCount)
                       {
                       if (this.module[cycle_index].instances[instance_index].type.Equals(this.module[temp_count].name))
                       {
                           length=this.module[temp_count].iPorts.Count;
                           length_of_portsOUT = this.module[temp_count].oPorts.Count;
                           break;
                       }
                       temp_count++;
                       }

                       // Connections are consumed in textual order: the first length of them
                       // become inputs and the rest become outputs. The name after a dot is never
                       // compared with the port names, so named connections line up only when
                       // written in the module's port order.
                       for(temp_count=0;temp_count<length;temp_count++)
                       {
                           int point_index = temporary_string.IndexOf(".");
                           int index_bracketFrist = 0;
                           int index_bracketEnd = 0;
                           if (point_index != -1) index_bracketFrist = temporary_string.IndexOf("(", point_index);
                           if (index_bracketFrist != -1) index_bracketEnd = temporary_string.IndexOf(")", index_bracketFrist);
                           // Named form ".a(x)": the text inside the parentheses after the dot is
                           // stored and everything through ")" is removed; the comma left in front
                           // is passed over by the next dot search.
                           if(point_index<index_bracketFrist && index_bracketFrist<index_bracketEnd && point_index!=-1 && index_bracketFrist!=-1 && index_bracketEnd!=-1)
                           {
                               this.module[cycle_index].instances[instance_index].iPorts.Add( temporary_string.Substring(index_bracketFrist+1,index_bracketEnd-index_bracketFrist-1));
                               temporary_string = temporary_string.Remove(0,index_bracketEnd+1);
                             

                           }
                           else
                           {

                               // Positional form: everything before the next comma is stored. For
                               // "x,y)" this stores "x" and leaves "y)".
                               o = temporary_string.IndexOf(",");
                               this.module[cycle_index].instances[instance_index].iPorts.Add(temporary_string.Substring(0, o));
                               temporary_string = temporary_string.Remove(0, o + 1);
                               
                           }

                       }
                       temp_count = 0;
                       
                       
                       while(temp_count<length_of_portsOUT)
                       {
                           // The only output, or any output read when no comma is left, ends at
                           // ")" rather than at a comma. With "y)" left, o is 1 and "y" is stored.
                           if (length_of_portsOUT==1 || temporary_string.IndexOf(",")==-1)
                           {
                               o = temporary_string.IndexOf(")");
                           int point_index = temporary_string.IndexOf(".");
                           int index_bracketFrist = 0;
                           int index_bracketEnd = 0;
                           if (point_index != -1) index_bracketFrist = temporary_string.IndexOf("(", point_index);
                           if (index_bracketFrist != -1) index_bracketEnd = temporary_string.IndexOf(")", index_bracketFrist);
                           if (point_index < index_bracketFrist && index_bracketFrist < index_bracketEnd && point_index != -1 && index_bracketFrist != -1 && index_bracketEnd != -1)
                           {
                               this.module[cycle_index].instances[instance_index].oPorts.Add(temporary_string.Substring(index_bracketFrist + 1, index_bracketEnd - index_bracketFrist - 1));
                               temporary_string = temporary_string.Remove(0, index_bracketEnd + 1);

                           }
                           else
                           {
                               this.module[cycle_index].instances[instance_index].oPorts.Add(temporary_string.Substring(0, o));
                               temporary_string = temporary_string.Remove(0, o + 1);
                           }
                           }
                           else
                           {
                           int point_index = temporary_string.IndexOf(".");
                           int index_bracketFrist = 0;
                           int index_bracketEnd = 0;
                           if (point_index != -1) index_bracketFrist = temporary_string.IndexOf("(", point_index);
                           if (index_bracketFrist != -1) index_bracketEnd = temporary_string.IndexOf(")", index_bracketFrist);
                            if (point_index < index_bracketFrist && index_bracketFrist < index_bracketEnd && point_index != -1 && index_bracketFrist != -1 && index_bracketEnd != -1)
                            {
                                this.module[cycle_index].instances[instance_index].oPorts.Add(temporary_string.Substring(index_bracketFrist + 1, index_bracketEnd - index_bracketFrist - 1));
                                temporary_string = temporary_string.Remove(0, index_bracketEnd + 1);

                            }
                          
                            else
                          {

                              o = temporary_string.IndexOf(",");
                              this.module[cycle_index].instances[instance_index].oPorts.Add(temporary_string.Substring(0, o));
                              temporary_string = temporary_string.Remove(0, o + 1);
                          }
                           }

                           temp_count++;
                    }
                  }
            
                }

                // For every module, each instance connection that is the constant "1" or "0" adds
                // that constant as an extra entry to the module's own input list, so createXML
                // writes it as an IN port.
                for (instance_index = 0; instance_index < this.module[cycle_index].instances.Count; instance_index++)
                {

                    for (int temp_index = 0; temp_index < this.module[cycle_index].instances[instance_index].iPorts.Count; temp_index++)
                    {

                        if (this.module[cycle_index].instances[instance_index].iPorts[temp_index].Equals("1"))
                        {
                            this.module[cycle_index].iPorts.Add("1");
                        }
                        if (this.module[cycle_index].instances[instance_index].iPorts[temp_index].Equals("0"))
                        {
                            this.module[cycle_index].iPorts.Add("0");
                        }

                    }
                    for (int temp_index = 0; temp_index < this.module[cycle_index].instances[instance_index].oPorts.Count; temp_index++)
                    {

                        // Constants found among an instance's outputs are also added to the
                        // module's input list, not its output list.
                        if (this.module[cycle_index].instances[instance_index].oPorts[temp_index].Equals("1"))
                        {
                            this.module[cycle_index].iPorts.Add("1");
                        }
                        if (this.module[cycle_index].instances[instance_index].oPorts[temp_index].Equals("0"))
                        {
                            this.module[cycle_index].iPorts.Add("0");
                        }

                    }
                }
               
                cycle_index++;
               
            }
        }
        
        /// <summary>
        /// Builds the XML with XmlDocument under a VHDLProject root holding one Architecture per
        /// parsed module. Each Architecture holds its ports and, for structural modules, its
        /// instances and connections, both between instances and to the module's own ports. It only
        /// reads the module array, so parse must have run first. The finished tree is printed to
        /// the console and returned reparsed as an XDocument.
        /// </summary>
        public XDocument createXML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode docNode = xmlDoc.CreateElement("VHDLProject");
            xmlDoc.AppendChild(docNode);
            XmlElement projectTag = xmlDoc.DocumentElement;
            XmlElement VHDLArchitectures = xmlDoc.CreateElement("Architectures");
            XmlElement ArchitectureTag, VHDLPortsTag, Port, PortName, PortMode, PortType, VHDLConnectionsTag, VHDLConnection, PortFrom, PortTo, points, VHDLInstancesTag, instance, InstanceName, EntityName, ArchitectureName, VHDLPortsTag2;
            XmlText text, text2, text3;
            for (int i = 0; i < moduleCount; i++)
            {
            ArchitectureTag = xmlDoc.CreateElement("Architecture");
            // IsStructure is "True" exactly when the same layer test that parse used to read
            // instances holds.
            if(this.module[i].layer > 1)
            {
               ArchitectureTag.SetAttribute("IsStructure","","True");
            }
            else
            {
                ArchitectureTag.SetAttribute("IsStructure", "", "False");
            }
            // The module name serves as both the architecture name and the entity name, and the
            // library and package attributes are left empty.
            ArchitectureTag.SetAttribute("ArchitectureName","",this.module[i].name);
            ArchitectureTag.SetAttribute("ArchitectureLibraryName","","");
            ArchitectureTag.SetAttribute("ArchitecturePackageName","","");
            ArchitectureTag.SetAttribute("EntityName","",this.module[i].name);
            ArchitectureTag.SetAttribute("EntityLibraryName","","");
            ArchitectureTag.SetAttribute("EntityPackageName","","");
            VHDLPortsTag = xmlDoc.CreateElement("VHDLPorts");
            ArchitectureTag.AppendChild(VHDLPortsTag);
            VHDLArchitectures.AppendChild(ArchitectureTag);
            for (int j = 0; j < this.module[i].iPorts.Count; j++)
            {
                Port = xmlDoc.CreateElement("Port");
                // On the module's own outline, inputs are anchored right and outputs left, while
                // the instance ports written below use the opposite sides.
                Port.SetAttribute("anchor", "", "right");
                Port.SetAttribute("x", "", "-1");
                Port.SetAttribute("y", "", "-1");
                Port.SetAttribute("width", "", "-1");
                Port.SetAttribute("height", "", "10");
                PortName= xmlDoc.CreateElement("PortName");
                text =   xmlDoc.CreateTextNode(this.module[i].iPorts[j]);
                PortName.AppendChild(text);
                PortMode = xmlDoc.CreateElement("PortMode");
                text2 =   xmlDoc.CreateTextNode("IN");
                PortMode.AppendChild(text2);
                PortType = xmlDoc.CreateElement("PortType");
                text3 =   xmlDoc.CreateTextNode("bit");
                PortType.AppendChild(text3);
                Port.AppendChild(PortName);
                Port.AppendChild(PortMode);
                Port.AppendChild(PortType);
                VHDLPortsTag.AppendChild(Port);
            }
            for (int j = 0; j < this.module[i].oPorts.Count; j++)
            {
                Port = xmlDoc.CreateElement("Port");
                Port.SetAttribute("anchor", "", "left");
                Port.SetAttribute("x", "", "-1");
                Port.SetAttribute("y", "", "-1");
                Port.SetAttribute("width", "", "-1");
                Port.SetAttribute("height", "", "10");
                PortName = xmlDoc.CreateElement("PortName");
                text =   xmlDoc.CreateTextNode(this.module[i].oPorts[j]);
                PortName.AppendChild(text);
                PortMode = xmlDoc.CreateElement("PortMode");
                text2 =   xmlDoc.CreateTextNode("OUT");
                PortMode.AppendChild(text2);
                PortType = xmlDoc.CreateElement("PortType");
                text3 =   xmlDoc.CreateTextNode("bit");
                PortType.AppendChild(text3);
                Port.AppendChild(PortName);
                Port.AppendChild(PortMode);
                Port.AppendChild(PortType);
                VHDLPortsTag.AppendChild(Port);
            }
            // Instances and connections are written only for structural modules; a plain module
            // ends with just its ports.
            if (this.module[i].layer > 1)
            {
                VHDLInstancesTag = xmlDoc.CreateElement("VHDLInstances");
                for (int j = 0; j < this.module[i].instances.Count; j++)
                {
                    instance = xmlDoc.CreateElement("EntityInstance");
                    instance.SetAttribute("x","","-1");
                    instance.SetAttribute("y","","-1");
                    instance.SetAttribute("width","","-1");
                    instance.SetAttribute("height","","-1");
                    InstanceName = xmlDoc.CreateElement("InstanceName");
                    text =   xmlDoc.CreateTextNode(this.module[i].instances[j].name);
                    InstanceName.AppendChild(text);
                    EntityName = xmlDoc.CreateElement("EntityName");
                    text2 =   xmlDoc.CreateTextNode(this.module[i].instances[j].type);
                    EntityName.AppendChild(text2);
                    EntityName.SetAttribute("PackageName", "", "");
                    EntityName.SetAttribute("LibraryName","","");
                    ArchitectureName = xmlDoc.CreateElement("ArchitectureName");
                    text3 =   xmlDoc.CreateTextNode(this.module[i].instances[j].type);
                    ArchitectureName.AppendChild(text3);
                    ArchitectureName.SetAttribute("PackageName","","");
                    ArchitectureName.SetAttribute("LibraryName","","");
                    VHDLPortsTag2 = xmlDoc.CreateElement("VHDLPorts");
                    // Each instance copies the port list of the first module whose name equals its
                    // type. If none does, its VHDLPorts element stays empty.
                    for (int k = 0; k < moduleCount; k++)
                    {
                        if (this.module[i].instances[j].type.Equals(this.module[k].name))
                        {

                            for (int l = 0; l < this.module[k].iPorts.Count; l++)
                            {
                                Port = xmlDoc.CreateElement("Port");
                                Port.SetAttribute("anchor", "", "left");
                                Port.SetAttribute("x", "", "-1");
                                Port.SetAttribute("y", "", "-1");
                                Port.SetAttribute("width", "", "-1");
                                Port.SetAttribute("height", "", "-1");
                                PortName = xmlDoc.CreateElement("PortName");
                                text =  xmlDoc.CreateTextNode(this.module[k].iPorts[l]);
                                PortName.AppendChild(text);
                                PortMode = xmlDoc.CreateElement("PortMode");
                                text2 =   xmlDoc.CreateTextNode("IN");
                                PortMode.AppendChild(text2);
                                PortType = xmlDoc.CreateElement("PortType");
                                text3 =   xmlDoc.CreateTextNode("bit");
                                PortType.AppendChild(text3);
                                Port.AppendChild(PortName);
                                Port.AppendChild(PortMode);
                                Port.AppendChild(PortType);
                                VHDLPortsTag2.AppendChild(Port);
                            }
                            for (int l = 0; l < this.module[k].oPorts.Count; l++)
                            {
                                Port = xmlDoc.CreateElement("Port");
                                Port.SetAttribute("anchor", "", "right");
                                Port.SetAttribute("x", "", "-1");
                                Port.SetAttribute("y", "", "-1");
                                Port.SetAttribute("width", "", "-1");
                                Port.SetAttribute("height", "", "-1");
                                PortName = xmlDoc.CreateElement("PortName");
                                text =  xmlDoc.CreateTextNode(this.module[k].oPorts[l]);
                                PortName.AppendChild(text);
                                PortMode = xmlDoc.CreateElement("PortMode");
                                text2 =   xmlDoc.CreateTextNode("OUT");
                                PortMode.AppendChild(text2);
                                PortType = xmlDoc.CreateElement("PortType");
                                text3 =   xmlDoc.CreateTextNode("bit");
                                PortType.AppendChild(text3);
                                Port.AppendChild(PortName);
                                Port.AppendChild(PortMode);
                                Port.AppendChild(PortType);
                                VHDLPortsTag2.AppendChild(Port);

                            }
                            break;
                        }

                    }
                    instance.AppendChild(InstanceName);
                    instance.AppendChild(EntityName);
                    instance.AppendChild(ArchitectureName);
                    instance.AppendChild(VHDLPortsTag2);
                    VHDLInstancesTag.AppendChild(instance);
                }
                
                // Three kinds of connection follow: instance output to instance input, module
                // input to instance input, and instance output to module output.
                VHDLConnectionsTag = xmlDoc.CreateElement("VHDLConnections");
                if (this.module[i].layer > 1)
                {
                    for (int k = 0; k < this.module[i].instances.Count; k++)
                    {
                        for (int l = 0; l < this.module[i].instances[k].iPorts.Count; l++)
                        {
                            string inputSignal = this.module[i].instances[k].iPorts[l];
                            string typeOfInstance = this.module[i].instances[k].type;
                            string nameOfInstance = this.module[i].instances[k].name;
                            // Empty connections are skipped; they stay in the list so that l
                            // keeps matching the port index of the instance's module.
                            if (inputSignal == "") continue;

                            else
                            {
                            // Every instance output carrying the same signal text as this input
                            // yields its own connection, so a signal with two drivers produces two
                            // elements.
                            for (int c = 0; c < this.module[i].instances.Count; c++)
                            {
                                for (int p = 0; p < this.module[i].instances[c].oPorts.Count; p++)
                                {
                                    string outputSignal = this.module[i].instances[c].oPorts[p];
                                    if (outputSignal == inputSignal)
                                    {
                                        VHDLConnection = xmlDoc.CreateElement("VHDLConnection");
                                        VHDLConnection.SetAttribute("Name","",inputSignal);
                                        string typeOfInstance2 = this.module[i].instances[c].type;
                                        string nameOfInstance2 = this.module[i].instances[c].name;
                                        for (int temp = 0; temp < moduleCount; temp++)
                                        {
                                            if (this.module[temp].name.Equals(typeOfInstance2))
                                            {

                                                PortFrom = xmlDoc.CreateElement("PortFrom");
                                                PortFrom.SetAttribute("InstanceEntityName","",nameOfInstance2);
                                                // The port name is taken by position p from the
                                                // driving type's output list. This relies on parse
                                                // having stored that instance's output connections
                                                // in the same order as its module's outputs; if the
                                                // type is not found, PortFrom is left out.
                                                PortFrom.SetAttribute("portName","",this.module[temp].oPorts[p]);
                                                VHDLConnection.AppendChild(PortFrom);
                                                break;
                                            }

                                        }
                                        for (int temp = 0; temp < moduleCount; temp++)
                                        {
                                            if (this.module[temp].name.Equals(typeOfInstance))
                                            {
                                                PortTo = xmlDoc.CreateElement("PortTo");
                                                PortTo.SetAttribute("InstanceEntityName","",nameOfInstance);
                                                // Same positional rule as the driver side: l indexes
                                                // both the instance's input connections and its
                                                // type's input names.
                                                PortTo.SetAttribute("portName","",this.module[temp].iPorts[l]);
                                                VHDLConnection.AppendChild(PortTo);
                                                break;
                                            }

                                        }
                                        points = xmlDoc.CreateElement("Points");
                                        VHDLConnection.AppendChild(points);
                                        VHDLConnectionsTag.AppendChild(VHDLConnection);
                                    }
                                }
                            }
                            }
                        }

                    }
                 }
                
                // Connects each module input to every instance input that carries it. The
                // bracketed range and the spaces are removed before comparing, so a port "[3:0]a"
                // and a connection "a[2]" both reduce to "a" and match.
                for (int j = 0; j < this.module[i].iPorts.Count; j++)
                {
                    string valueOfport = this.module[i].iPorts[j];
                    string temp=this.module[i].iPorts[j];
                    int index=valueOfport.IndexOf("[");
                    if (-1 != index)
                    {
                        int control=valueOfport.IndexOf("]", index);
                        valueOfport = valueOfport.Remove(index, control - index + 1);
                    }
                    int space_index = valueOfport.IndexOf(" ");
                    while (space_index != -1)
                    {
                        space_index = valueOfport.IndexOf(" ");
                        if (-1 != space_index)
                        {
                            valueOfport = valueOfport.Remove(space_index, 1);
                        }

                    }
                    for (int k = 0; k < this.module[i].instances.Count; k++)
                    {
                        for (int l = 0; l < this.module[i].instances[k].iPorts.Count; l++)
                        {
                            string value = this.module[i].instances[k].iPorts[l];
                            index = value.IndexOf("[");
                            if (-1 != index)
                            {
                                int control = value.IndexOf("]", index);
                                value = value.Remove(index, control - index + 1);
                            }
                            if (value == valueOfport)
                            {
                                string typeOfInstance2 = this.module[i].instances[k].type;
                                string nameOfInstance2 = this.module[i].instances[k].name;
                                for (int typeIndex = 0; typeIndex < moduleCount; typeIndex++)
                                {
                                    string element = this.module[typeIndex].name;
                                    if (element == typeOfInstance2)
                                    {
                                        VHDLConnection = xmlDoc.CreateElement("VHDLConnection");
                                        // The connection gets an empty name. PortFrom gets an
                                        // empty instance name and the stored module port text,
                                        // range included, as its port name.
                                        VHDLConnection.SetAttribute("Name","","");
                                        PortFrom = xmlDoc.CreateElement("PortFrom");
                                        PortFrom.SetAttribute("InstanceEntityName","","");
                                        PortFrom.SetAttribute("portName","",temp);
                                        VHDLConnection.AppendChild(PortFrom);
                                        PortTo = xmlDoc.CreateElement("PortTo");
                                        PortTo.SetAttribute("InstanceEntityName","",nameOfInstance2);
                                        PortTo.SetAttribute("portName","",this.module[typeIndex].iPorts[l]);
                                        VHDLConnection.AppendChild(PortTo);
                                        points = xmlDoc.CreateElement("Points");
                                        VHDLConnection.AppendChild(points);
                                        VHDLConnectionsTag.AppendChild(VHDLConnection);
                                        // Stops at the first module whose name matches the
                                        // instance type, so a connection is added at most once per
                                        // matching instance port.
                                        break;

                                    }
                                }

                            }
                        }
                    }
                }
                // Mirror of the loop above for module outputs. An instance output whose
                // range-stripped text equals the port gives a connection from that instance port
                // to the module port, with empty connection and instance names on the module side.
                for (int j = 0; j < this.module[i].oPorts.Count; j++)
                {
                    string valueOfport = this.module[i].oPorts[j];
                    string temp = this.module[i].oPorts[j];
                    int index=valueOfport.IndexOf("[");
                    if (-1 != index)
                    {
                        int control=valueOfport.IndexOf("]", index);
                        valueOfport = valueOfport.Remove(index, control - index + 1);
                    }
                    int space_index = valueOfport.IndexOf(" ");
                    while (space_index != -1)
                    {
                        space_index = valueOfport.IndexOf(" ");
                        if (-1 != space_index)
                        {
                            valueOfport = valueOfport.Remove(space_index, 1);
                        }

                    }
                    for (int k = 0; k < this.module[i].instances.Count; k++)
                    {
                        for (int l = 0; l < this.module[i].instances[k].oPorts.Count; l++)
                        {
                            string output = this.module[i].instances[k].oPorts[l];
                          
                            index = output.IndexOf("[");
                            if (-1 != index)
                            {
                                int control=output.IndexOf("]", index);
                                output = output.Remove(index, control - index+1);
                       
                            }
                            if (output == valueOfport)
                            {
                                string typeOfInstance2 = this.module[i].instances[k].type;
                                string nameOfInstance2 = this.module[i].instances[k].name;
                                for (int typeIndex = 0; typeIndex < moduleCount; typeIndex++)
                                {
                                    string element = this.module[typeIndex].name;
                                    if (element == typeOfInstance2)
                                    {
                                        VHDLConnection = xmlDoc.CreateElement("VHDLConnection");
                                        VHDLConnection.SetAttribute("Name","","");
                                        PortFrom = xmlDoc.CreateElement("PortFrom");
                                        PortFrom.SetAttribute("InstanceEntityName","",nameOfInstance2);
                                        PortFrom.SetAttribute("portName","",this.module[typeIndex].oPorts[l]);
                                        VHDLConnection.AppendChild(PortFrom);
                                        PortTo = xmlDoc.CreateElement("PortTo");
                                        PortTo.SetAttribute("InstanceEntityName","","");
                                        PortTo.SetAttribute("portName","",temp);
                                        VHDLConnection.AppendChild(PortTo);
                                        points = xmlDoc.CreateElement("Points");
                                        VHDLConnection.AppendChild(points);
                                        VHDLConnectionsTag.AppendChild(VHDLConnection);
                                        break;

                                    }
                                }

                            }
                        }
                    }
                }
                // Both tags are appended only here, inside the structural branch, after all
                // instances and connections have been added.
                ArchitectureTag.AppendChild(VHDLInstancesTag);
                ArchitectureTag.AppendChild(VHDLConnectionsTag);
            }
        }
        projectTag.AppendChild(VHDLArchitectures);

            // Writes the whole XML to the console, then converts it to an XDocument by parsing its
            // text.
            Console.WriteLine(xmlDoc.InnerXml);
            XDocument xDoc = XDocument.Parse(xmlDoc.OuterXml);
           
            return xDoc;
        }
        /// <summary>
        /// Returns the number of modules read by the last parse.
        /// </summary>
        public int pocetArchitektur()
        {
            return moduleCount;
        }
        /// <summary>
        /// parse does not fill these lists; a caller sets or fills them, and PositionDesign reads
        /// them.
        /// </summary>
        public List<ArchitectureDeclaration> Architectures
        {
            get { return _architectures; }
            set { _architectures = value; }
        }
        public List<EntityDeclaration> Entities
        {
            get { return _entities; }
            set { _entities = value; }
        }
        List<ArchitectureDeclaration> _architectures = new List<ArchitectureDeclaration>();
        List<EntityDeclaration> _entities = new List<EntityDeclaration>();


        /// <summary>
        /// Gives every entity port an unset rectangle and an anchor side, then lays out each
        /// architecture's instances in columns. Instances fed by a top-level input form the first
        /// column, instances fed from column n go to column n + 1, and anything still unplaced gets
        /// a final column. Boxes are 250 wide, and arch.MaxLeft records the x at which a further
        /// column would go.
        /// </summary>
        public void PositionDesign()
        {
            //implicitne pozicie pre entity
            foreach (EntityDeclaration ent in Entities)
            {
                int leftCount = 0;
                int rightCount = 0;
                foreach (EntityPort p in ent.Ports)
                {
                    p.Position = new Rectangle(-1, -1, -1, -1);
                    // Only IN ports go on the left; every other direction, including GLOBAL, goes
                    // on the right, and the counts are stored on the entity.
                    if (p.Direction == portDirection.IN) 
                    { 
                        p.Anchor = EAnchor.Left;
                        leftCount++;
                    }
                    else
                    {
                        p.Anchor = EAnchor.Right;
                        rightCount++;
                    }
                }
                ent.LeftPortsCount = leftCount;
                ent.RightPortsCount = rightCount;
            }
            

           //implicitne pozicie pre architecture
            foreach (ArchitectureDeclaration arch in Architectures)
            {
                //nazacatku nastavim vypocitane rozmery instancie
                for(int i = 0; i < arch.Instances.Count; i++)
                {
                    // Height is 25 per port on the fuller side, taken from the entity instance, so
                    // 3 inputs and 1 output give 75. Ports are copied into a new list from the
                    // component or the entity, so adding to or removing from the instance's list
                    // leaves the declaration's list alone.
                    arch.Instances[i].SugestedHeight =Math.Max( arch.Instances[i].EntityInstance.RightPortsCount, arch.Instances[i].EntityInstance.LeftPortsCount) * 25;
                    if (arch.Instances[i].IsComponentInstance)
                        arch.Instances[i].Ports = new List<EntityPort>(arch.Instances[i].ComponentInstance.Ports);
                    else
                        arch.Instances[i].Ports = new List<EntityPort>(arch.Instances[i].EntityInstance.Ports);
                }

                //upravy k sirke
                int top=50;
                int level=1;
                int MaxLeft=100;
                
                
                
                // First column: every instance driven by a connection from an IN port, or from a
                // GLOBAL port anchored right, is placed at x 300 if not yet placed. && binds
                // tighter than ||, so the anchor test applies only to GLOBAL.
                foreach(Connection topcon in arch.Connections)
                {
                    //odaamladier su inputy
                    if (topcon.Port.Direction == portDirection.IN ||
                        topcon.Port.Direction == portDirection.GLOBAL &&
                        topcon.Port.Anchor == EAnchor.Right)
                    {
                        foreach (PortReference pr in topcon.To)
                        {
                            if(pr.Type== EntityType.Instance)
                            {
                                Entity_Component_Instance instance=(Entity_Component_Instance)pr.ObjectReference; 
                                // A PositionIndex below 0 is read as not yet placed. Each instance
                                // placed here gets the next OrderIndex and goes 50 below the one
                                // before, so heights 75 and 50 put the first at top 50 and the
                                // second at 175.
                                if(instance.PositionIndex < 0 )
                                {
                                    instance.PositionIndex = 1;
                                    instance.OrderIndex = level++;
                                    instance.Position = new Rectangle(300, top, 250, instance.SugestedHeight);
                                    top = top + instance.SugestedHeight +50;
                                }
                            }
                        }
                        // Any such connection moves the next column to 650, which is 100 to the
                        // right of the first column's edge at 550, even if it placed nothing.
                        MaxLeft = 650;   
                    }
                            
                }


                // Each pass finds signals driven from column index and moves the instances they
                // feed into column index + 1 at MaxLeft, restacking from top 50 with 20 between
                // boxes; level restarts at 1 for each signal.
                bool moved=true;
                int index=1;
                while (moved)
                {
                    moved = false;
                    top = 50;
                    foreach (Signal sign in arch.Signals)
                    {
                        if (sign.From != null)
                        {
                            if (sign.From.Type == EntityType.Instance)
                            {
                                if (((Entity_Component_Instance)sign.From.ObjectReference).PositionIndex == index)
                                {
                                    level = 1;
                                    foreach (PortReference pr in sign.To)
                                    {
                                        if (pr.Type == EntityType.Instance)
                                        {
                                            Entity_Component_Instance instance = (Entity_Component_Instance)pr.ObjectReference;
                                            // An instance qualifies while its PositionIndex is 2
                                            // or less, so unplaced instances and those in the
                                            // first two columns can be pulled right. Once index is
                                            // 2 or more, every move sets 3 or more, which never
                                            // qualifies again, so each later pass with a move uses
                                            // up a qualifying instance and the loop ends.
                                            if (instance.PositionIndex <=2)
                                            {
                                                moved =
                                                    true;
                                                instance.PositionIndex = index + 1;
                                                instance.OrderIndex = level++;
                                                // An instance with a negative suggested height is
                                                // given 100 before its rectangle is built.
                                                if (instance.SugestedHeight < 0)
                                                    instance.SugestedHeight = 100;
                                                instance.Position = new Rectangle(MaxLeft, top, 250, instance.SugestedHeight);
                                                top = top + instance.SugestedHeight + 20;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Only a pass that moved something opens a new column 390 further right, which
                    // with 250-wide boxes leaves 140 between columns.
                    if (moved) 
                    { 
                        index++;
                        MaxLeft = MaxLeft +390;
                    }
                }




                // Whatever is still unplaced, such as instances fed only by other unplaced
                // instances, goes into one last column starting at top 100.
                top = 100;
                moved = false;
                foreach (Entity_Component_Instance instance in arch.Instances)
                {
                    // PositionIndex stays negative for these instances; only their rectangle
                    // records the placement.
                    if (instance.PositionIndex < 0)
                    {
                        instance.Position = new Rectangle(MaxLeft, top, 250, instance.SugestedHeight);
                        top = top + instance.SugestedHeight + 20;
                        moved = true;
                    }
                }
                // The extra 390 is added only when that last column received something, so MaxLeft
                // again marks where a further column would start.
                if (moved) MaxLeft = MaxLeft + 390;



                //nastavenie aby vsatko na seba zapadalo, 250 je velkost instancie
                arch.MaxLeft = MaxLeft;
           }
            
        }


       #region Helper functions
        /// <summary>
        /// Splits a dotted name at its last dot: " lib.pkg.item " sets name to "item" and returns
        /// "lib.pkg". With no dot, or a dot only at position 0, name is left as it was, untrimmed,
        /// and "" is returned.
        /// </summary>
        internal static string ParseName(ref string name)
        {
            string temp = name.Trim();
            int index = temp.LastIndexOf('.');
            if (index > 0)
            {
                name = temp.Substring(index + 1);
                return temp.Substring(0, index);
            }
            
            return "";
        }
        /// <summary>
        /// Same split, but returns returnIfNull instead of "" when there is no dot past position 0.
        /// </summary>
        internal static string ParseName(ref string name, string returnIfNull)
        {
            string temp = name.Trim();
            int index = temp.LastIndexOf('.');
            if (index > 0)
            {
                name = temp.Substring(index + 1);
                return temp.Substring(0, index);
            }

            return returnIfNull;
        }
        /// <summary>
        /// Joins with "." through SignConcateName, so ("work", "", "top") gives "work.top".
        /// </summary>
        public static string DotConcateName(string nameA, string nameB, string nameC)
        {
            return SignConcateName(nameA, nameB, nameC, ".");
        }
        /// <summary>
        /// Joins with "=&gt;" through SignConcateName, so ("a", "b", "") gives "a=&gt;b".
        /// </summary>
        public static string AssignConcateName(string nameA, string nameB, string nameC)
        {
            return SignConcateName(nameA, nameB, nameC, "=>");
        }
        /// <summary>
        /// Joins the non-empty parts with sign, placing it only between parts that are present:
        /// ("a", null, "c", ".") gives "a.c", and three empty parts give "".
        /// </summary>
        public static string SignConcateName(string nameA, string nameB, string nameC, string sign)
        {
            string temp = "";
            if (!string.IsNullOrEmpty(nameA))
            { 
                temp = nameA;
            }
            if (!string.IsNullOrEmpty(nameB))
            {
                if (!string.IsNullOrEmpty(temp))
                {
                    temp += sign;
                }
                temp += nameB;
            }
            if (!string.IsNullOrEmpty(nameC))
            {
                if (!string.IsNullOrEmpty(temp))
                {
                    temp += sign;
                }
                temp += nameC;
            }
            return temp;
        }
        /// <summary>
        /// Splits a declaration at its first "(" when that lies past position 0: "d (7 downto 0)"
        /// sets str to "d" and returns "(7downto0)", with spaces removed from both. Without such a
        /// "(" the spaces are removed from str and "" is returned; a null or empty str returns ""
        /// and is left alone.
        /// </summary>
        public static string ExtractRangeName(ref string str)
        {
            string countRet = "";
            if (string.IsNullOrEmpty(str))
                return "";
            else
            {
                int temp = str.IndexOf('(');
                if (temp > 0)
                {
                    countRet = str.Substring(temp).Replace(" ", "");
                    str = str.Substring(0, temp).Replace(" ", "");
                }
                else
                {
                    str = str.Replace(" ", "");
                    return "";
                }
                
            }
            return countRet;
        }
        #endregion
    }
}
