// Stand-in for the CAD host: a drawing open in it, as the plug-in reads it. Not the real program.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Interop.Common
{
    public class Drawing
    {
        public String Name;

        public Int32 DistanceUnits;
        public Int32 AngleUnits;
        public Double TextSize;

        public readonly List<Layer> Layers = new List<Layer>();
        public readonly List<Entity> Entities = new List<Entity>();
        private Int64 lastHandle;

        public Drawing(String name)
        {
            Name = name;
        }

        /// <summary>
        /// Adds the layer and gives it its id, unique within the drawing.
        /// </summary>
        public Layer Add(Layer layer)
        {
            layer.Id = ++lastHandle;
            Layers.Add(layer);
            return layer;
        }

        /// <summary>
        /// Adds the entity and gives it its handle, unique within the drawing.
        /// </summary>
        public Entity Add(Entity entity)
        {
            entity.Handle = ++lastHandle;
            Entities.Add(entity);
            return entity;
        }
    }
}
