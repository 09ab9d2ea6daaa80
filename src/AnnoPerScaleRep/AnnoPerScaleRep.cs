/*
 * Wraps an AutoCAD point value so that its X, Y and Z can be shown per annotation scale, and shows
 * an "unsupported scale" message for anything else. XYZTriplet holds a flag that starts set and
 * supplies the message as the default axis value. Point3d clears the flag only when its RawValue
 * is given an AutoCAD geometry point, and otherwise falls back to the base message. The local
 * Point3d shares its name with the AutoCAD type, so the AutoCAD one is always written fully
 * qualified here.
 */
using System.Collections.Generic;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

using Autodesk.AutoCADApps.PropertyManagement;

namespace Autodesk.AutoCADApps.PropertyManagement.CustomPropertyProviders.AnnoPerScaleRep
{
    public abstract class XYZTriplet : IAnnoPerScaleRepType
    {   
        protected XYZTriplet()
        {
        }

        /// <summary>
        /// A non-null value clears the flag up front, and a derived RawValue setter can set it
        /// again.
        /// </summary>
        protected XYZTriplet(object value)
        {
            if( null != value )
                m_unsupportedScaleRep = false;
        }

        public abstract object RawValue
        {
            set;
        }

        /// <summary>
        /// This is the fallback for each axis while no supported value is held.
        /// </summary>
        public virtual object X
        {
            get 
            {
                return Utilities.UnsupportedScaleMessage;
            }
        }
        public virtual object Y
        {
            get 
            {
                return Utilities.UnsupportedScaleMessage;
            }
        }
        public virtual object Z
        {
            get 
            {
                return Utilities.UnsupportedScaleMessage;
            }
        }

        /// <summary>
        /// The flag starts true, so an instance built without a value reports the message on X, Y
        /// and Z until RawValue accepts a point.
        /// </summary>
        protected bool m_unsupportedScaleRep = true;
    }

    public class Point3d : XYZTriplet
    {
        public Point3d()
        { }

        /// <summary>
        /// base(point) runs first and clears the flag for any non-null argument, then RawValue
        /// checks the type. For example, passing a string leaves the flag true again.
        /// </summary>
        public Point3d( object point ) : base(point) 
        {
            RawValue = point;
        }

        public override object RawValue
        {
            set
            {
                // Any other type, including null, marks the wrapper unsupported. m_point then
                // keeps its earlier value but is no longer read.
                if (value is Autodesk.AutoCAD.Geometry.Point3d)
                {
                    m_point = (Autodesk.AutoCAD.Geometry.Point3d)value;
                    m_unsupportedScaleRep = false;
                }
                else
                {
                    m_unsupportedScaleRep = true;
                }
            } 
        }

        public override object X
        {
            get
            {
                if (!m_unsupportedScaleRep)
                {
                    return m_point.X;
                }
                return base.X;
            }
        }
        public override object Y
        {
            get
            {
                if (!m_unsupportedScaleRep)
                {
                    return m_point.Y;
                }
                return base.Y;
            }
        }
        public override object Z
        {
            get
            {
                if (!m_unsupportedScaleRep)
                {
                    return m_point.Z;
                }
                return base.Z;
            }
        }
        protected Autodesk.AutoCAD.Geometry.Point3d m_point;
    }

    /// <summary>
    /// Holds the wrapper points, not AutoCAD Point3d values.
    /// </summary>
    public class Point3dCollection : List<Point3d>
    {
        public Point3dCollection()
        { }
    }
};
